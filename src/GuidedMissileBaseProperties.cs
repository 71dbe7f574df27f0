/*
 * Describes one guided-missile type: its name and ID, combat stats, purchase and ammo prices, and
 * the ammo currently held. Each value sits behind a get and set pair that stores it as given. The
 * class has no base type, so other code creates and fills instances, and a field never set reads
 * as 0 or null.
 */
using UnityEngine;


 public class GuidedMissileBaseProperties
	{
		private string guidedMissileName;
		private int guidedMissileID;
		private int guidedMissileDamage;
		private int guidedMissileSpeed;
		/// <summary>
		/// Tracking is an int like the other stats, and no range is enforced, so its scale is set
		/// entirely by the values callers store.
		/// </summary>
		private int guidedMissileTracking;
		private int guidedMissilePrice;
		private int guidedMissileAmmoPrice;
		/// <summary>
		/// The current count is stored exactly as passed to setGuidedMissileCurrentAmmo. Spending a
		/// round means reading it, subtracting and setting the result, so 4 becomes 3.
		/// </summary>
		private int guidedMissileCurrentAmmo;

	public void setGuidedMissileName (string guidedMissileName)
	{
		this.guidedMissileName = guidedMissileName;

	}

		public string getGuidedMissileName ()
	{
		return this.guidedMissileName;		
	}

		public void setGuidedMissileID (int guidedMissileID)
	{
		this.guidedMissileID = guidedMissileID;	
	}
		public int getGuidedMissileID ()
	{
		return this.guidedMissileID;
	}
		

		public void setGuidedMissileDamage (int guidedMissileDamage)
	{
		this.guidedMissileDamage = guidedMissileDamage;
	}

		public int getGuidedMissileDamage ()
	{
		return this.guidedMissileDamage;
	}

		public void setGuidedMissileSpeed (int guidedMissileSpeed)
	{
		this.guidedMissileSpeed = guidedMissileSpeed;
	}
		public int getGuidedMissileSpeed ()
	{
		return this.guidedMissileSpeed;
	}

		public void setGuidedMissileTracking (int guidedMissileTracking)
	{
		this.guidedMissileTracking = guidedMissileTracking;
	}
		public int getGuidedMissileTracking ()
	{
		return this.guidedMissileTracking;
	}

		public void setGuidedMissilePrice (int guidedMissilePrice)
	{
		this.guidedMissilePrice = guidedMissilePrice;
	}
		public int getGuidedMissilePrice ()
	{
		return this.guidedMissilePrice;
	}

		public void setGuidedMissileAmmoPrice (int guidedMissileAmmoPrice)
	{
		this.guidedMissileAmmoPrice = guidedMissileAmmoPrice;
	}
		public int getGuidedMissileAmmoPrice ()
	{
		return this.guidedMissileAmmoPrice;
	}

		public void setGuidedMissileCurrentAmmo (int guidedMissileCurrentAmmo)
	{
		this.guidedMissileCurrentAmmo = guidedMissileCurrentAmmo;
	}
		public int getGuidedMissileCurrentAmmo ()
	{
		return this.guidedMissileCurrentAmmo;
	}

	void Update ()
	{
		if (guidedMissileCurrentAmmo < 0 ) {
			guidedMissileCurrentAmmo = 0;		
		}
	}
	}
