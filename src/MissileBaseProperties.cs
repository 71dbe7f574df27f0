/*
 * Describes one missile type with name, ID, damage, speed, range, prices, held ammo and an
 * unlimited-ammo flag. All are stored as given through get and set pairs, with no checks across
 * fields. It has the same shape as the machine-gun record but keeps speed in place of rate of
 * fire.
 */
using UnityEngine;

	public class MissileBaseProperties
	{
		private string missileName;
		private int missileID;
		private int missileDamage;
		/// <summary>
		/// Speed is an unbounded int; zero or negative values are stored unchanged.
		/// </summary>
		private int missileSpeed;
		private int missileRange;
		private int missilePrice;
		private int missileAmmoPrice;
		/// <summary>
		/// The unlimited flag does not change this count: a setter call with 3 stores 3 whether the
		/// flag is true or false.
		/// </summary>
		private int missileCurrentAmmo;
		private bool missileUnlimitedAmmo;


		
		public void setMissileName (string missileName)
	{
		this.missileName = missileName;		
	}

		public string getMissileName ()
	{
		return this.missileName;		
	}
		
		public void setMissileID (int missileID)
	{
		this.missileID = missileID;	
	}
		public int getMissileID ()
	{
		return this.missileID;
	}


		public void setMissileDamage (int missileDamage)
	{
		this.missileDamage = missileDamage;
	}
		

		public int getMissileDamage ()
	{
		return this.missileDamage;
	}

		public void setMissileSpeed (int missileSpeed)
	{
		this.missileSpeed = missileSpeed;
	}
		public int getMissileSpeed ()
	{
		return this.missileSpeed;
	}

		public void setMissileRange (int missileRange)
	{
		this.missileRange = missileRange;
	}
		public int getMissileRange ()
	{
		return this.missileRange;
	}

		public void setMissilePrice (int missilePrice)
	{
		this.missilePrice = missilePrice;
	}
		public int getMissilePrice ()
	{
		return this.missilePrice;
	}

		public void setMissileAmmoPrice (int missileAmmoPrice)
	{
		this.missileAmmoPrice = missileAmmoPrice;
	}
		public int getMissileAmmoPrice ()
	{
		return this.missileAmmoPrice;
	}

		public void setMissileCurrentAmmo (int missileCurrentAmmo)
	{
		this.missileCurrentAmmo = missileCurrentAmmo;
	}
		public int getMissileCurrentAmmo ()
	{
		return this.missileCurrentAmmo;
	}

		public void setMissileUnlimitedAmmo (bool missileUnlimitedAmmo)
	{
		this.missileUnlimitedAmmo = missileUnlimitedAmmo;
	}
		public bool getMissileUnlimitedAmmo ()
	{
		return this.missileUnlimitedAmmo;
	}

	void Update ()
	{
		if (missileCurrentAmmo < 0 ) {
			missileCurrentAmmo = 0;		
		}
	}
		

	}
