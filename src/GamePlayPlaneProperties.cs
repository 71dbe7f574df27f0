/*
 * Unity component that keeps the plane values and ammo counts used during play on a scene object,
 * each behind a get and set pair. Every setter just overwrites its field, and the Start and Update
 * callbacks are empty, so values change only when other code calls the setters.
 */
using UnityEngine;

public class GamePlayPlaneProperties : MonoBehaviour {
	
	
	private int currentPlaneSpeed;
	private int currentPlaneArmor;
	private int currentPlaneSteering;
	private int planeID;
	/// <summary>
	/// Ammo counts have no bounds here; the setters accept negative values and this component does
	/// not adjust them.
	/// </summary>
	private int machineGunAmmo;							
	private int missileAmmo;
	private int guidedMissileAmmo;
	private bool missileFeature;
	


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
	
	
	public void setPlaneID (int planeID)
	{
		this.planeID = planeID;
	}
	public int getPlaneID ()
	{
		return this.planeID;
	}

	public void setMachineGunAmmo (int machineGunAmmo)
	{
		this.machineGunAmmo = machineGunAmmo;
	}
	
	public int getMachineGunAmmo ()
	{
		return this.machineGunAmmo;
	}

	public void setMissileAmmo (int missileAmmo)
	{
		this.missileAmmo = missileAmmo;
	}
	
	public int getMissileAmmo ()
	{
		return this.missileAmmo;
	}

	public void setguidedMissileAmmo (int guidedMissileAmmo)
	{
		this.guidedMissileAmmo = guidedMissileAmmo;
	}
	
	public int getGuidedMissileAmmo ()
	{
		return this.guidedMissileAmmo;
	}


	public void setMissileFeature (bool missileFeature)
	{
		this.missileFeature = missileFeature;

		
	}
	public bool getMissileFeature ()
	{
		return this.missileFeature;
	}
	


	void Start () {
	}
	
	void Update () {
	
	}
	

}
