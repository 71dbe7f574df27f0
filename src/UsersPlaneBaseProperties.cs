/*
 * Describes one plane the user can own. It pairs upper limits (max speed, steering, armor and
 * missile counts) with current values for the same stats, plus a price and whether missiles and
 * guided missiles are available. Every member is a get and set pair over its own field, so nothing
 * here keeps a current value at or below its max; callers make that comparison. Fields never set
 * read as 0, false or null.
 */
using UnityEngine;


public class UsersPlaneBaseProperties
{
	private string planeName;
	private int planeID;
	/// <summary>
	/// These are the maximum stats; the current* fields further down hold the values in use, and
	/// each set changes only through its own setters.
	/// </summary>
	private int maxSpeed;
	private int maxSteering;
	private int maxArmor;
	/// <summary>
	/// Feature flags and max counts are independent. A plane whose missile feature is false can
	/// still hold a nonzero maxMissileCount, so callers should check the flag first.
	/// </summary>
	private bool missileFeature;
	private int maxMissileCount;
	private bool guidedMissileFeature;
	private int maxGuidedMissileCount;
	private int planePrice;
	/// <summary>
	/// Current stats, such as a current speed of 8 against a maxSpeed of 10. They are stored as
	/// given, so setting 12 is accepted even though it exceeds the max.
	/// </summary>
	private int currentPlaneSpeed;
	private int currentPlaneArmor;
	private int currentPlaneSteering;
	private int currentMaxMissileCount;
	private int currentMaxGuidedMissileCount;


	
	public void setPlaneName (string planeName)
	{
		this.planeName = planeName;
	}
	
		public string getPlaneName ()
	{
		return this.planeName;
		
	}
	
		public void setPlaneID (int planeID)
	{
		this.planeID = planeID;	
	}

		public int getPlaneID ()
	{
		return this.planeID;
	}
	
			public void setMaxSpeed (int maxSpeed)
	{
		this.maxSpeed = maxSpeed;
	}

			public int getMaxSpeed ()
	{
		return this.maxSpeed;
	}

			public void setMaxSteering (int maxSteering)
	{
		this.maxSteering = maxSteering;
	}

			public int getMaxSteering ()
	{
		return this.maxSteering;
	}

			public void setMaxArmor (int maxArmor)
	{
		this.maxArmor = maxArmor;
	}

			public int getMaxArmor ()
	{
		return this.maxArmor;
	}

			public void setMissileFeature (bool missileFeature)
	{
		this.missileFeature = missileFeature;
	}
	
			public bool getMissileFeature ()
	{
		return this.missileFeature;
	}


			public void setMaxMissileCount (int maxMissileCount)
	{
		this.maxMissileCount = maxMissileCount;
	}

			public int getMaxMissileCount ()
	{
		return this.maxMissileCount;
	}

			public void setGuidedMissileFeature (bool guidedMissileFeature)
	{
		this.guidedMissileFeature = guidedMissileFeature;
	}

			public bool getGuidedMissileFeature ()
	{
		return this.guidedMissileFeature;
	}
			public void setMaxGuidedMissileCount (int maxGuidedMissileCount)
	{
		this.maxGuidedMissileCount = maxGuidedMissileCount;
	}

			public int getMaxGuidedMissileCount ()
	{
		return this.maxGuidedMissileCount;
	}

			public void setPlanePrice (int planePrice)
	{
		this.planePrice = planePrice;
	}

			public int getPlanePrice ()
	{
		return this.planePrice;
	}


			public void setCurrentPlaneSpeed (int planeSpeed)
	{
		this.currentPlaneSpeed = planeSpeed;
	}
	
		public int getCurrentPlaneSpeed ()
	{
		return this.currentPlaneSpeed;
	}
	
		public int getCurrentPlaneArmor ()
	{
		return currentPlaneArmor;
	}
	
		public void setCurrentPlaneArmor (int planeArmor)
	{
		this.currentPlaneArmor = planeArmor;
	}
	
		public void setCurrentPlaneSteering (int planeSteering)
	{
		this.currentPlaneSteering = planeSteering;
	}
	
		public int getCurrentPlaneSteering ()
	{
		return this.currentPlaneSteering;
	}

			public void setCurrentMaxMissileCount (int currentMaxMissileCount)
	{
		this.currentMaxMissileCount = currentMaxMissileCount;
	}
			
			public int getCurrentMaxMissileCount ()
	{
		return this.currentMaxMissileCount;
	}
			
			public void setCurrentMaxGuidedMissileCount (int currentMaxGuidedMissileCount)
	{
		this.currentMaxGuidedMissileCount = currentMaxGuidedMissileCount;
	}
			
			public int getCurrentMaxGuidedMissileCount ()
	{
		return this.currentMaxGuidedMissileCount;
	}	

	
}
