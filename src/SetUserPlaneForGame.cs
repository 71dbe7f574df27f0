/*
 * Builds the player's plane for a match from the choices stored on the UserSelection object. Start
 * maps the selected plane index to a Resources prefab and hands the enemy prefabs to
 * ObjectsAndLists. It then spawns the plane with a GamePlayPlaneProperties component filled from
 * the base property lists and caps each ammo type. CreateUserPlane reuses the prefab and property
 * list cached by Start to spawn the plane again at a given position with given ammo, so it may
 * only be called after Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetUserPlaneForGame : MonoBehaviour 
{
	UserSelections userSelectionsScript;
	ObjectsAndLists objectListsScript;
	GameObject userSelectionGameObject;
	int selectedPlaneNumber;
	/// <summary>
	/// Base properties for each plane, indexed by the selected plane number.
	/// </summary>
	List<UsersPlaneBaseProperties> userPlanesProperties;
	
	GameObject selectedPlane;
	/// <summary>
	/// Prefab loaded in Start and reused by CreateUserPlane for each respawn.
	/// </summary>
	GameObject selectedPlaneBase;
	
	void Start () 
	{
		userSelectionGameObject = GameObject.Find("UserSelection");
		
		if (userSelectionGameObject != null)
		{
			userSelectionsScript = userSelectionGameObject.GetComponent(typeof(UserSelections)) as UserSelections;
			objectListsScript = userSelectionGameObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
			selectedPlaneNumber = userSelectionsScript.getSelectedPlane();			
			userPlanesProperties = objectListsScript.getUserPlaneBaseProperties();
		}
		
		#region Selected Plane
		
			string selectedPlaneName = string.Empty;
			
			// Indices 0 to 6 map to prefab names; any other index leaves the name empty.
			if (userSelectionsScript.getSelectedPlane() == 0)
			{
				selectedPlaneName = "3pervane";
			}
			else if (userSelectionsScript.getSelectedPlane() == 1)
			{
				selectedPlaneName = "4pervane";
			}
			else if (userSelectionsScript.getSelectedPlane() == 2)
			{
				selectedPlaneName = "jetMotor";
			}
			else if (userSelectionsScript.getSelectedPlane() == 3)
			{
				selectedPlaneName = "F16-anily";
			}
			else if (userSelectionsScript.getSelectedPlane() == 4)
			{
				selectedPlaneName = "a10";
			}
			else if (userSelectionsScript.getSelectedPlane() == 5)
			{
				selectedPlaneName = "f22";
			}
			else if (userSelectionsScript.getSelectedPlane() == 6)
			{
				selectedPlaneName = "F35";
			}
			
		#endregion
		
		// Enemy prefabs are handed to ObjectsAndLists in the order basic, F16, b52.
		List<GameObject> enemyPlanes = new List<GameObject>();
		GameObject enemyBasicGameObject = Resources.Load("enemyBasic") as GameObject;
		GameObject enemyF16GameObject = Resources.Load("enemyF16") as GameObject;
		GameObject b52GameObject = Resources.Load("b52") as GameObject;
		
		enemyPlanes.Add(enemyBasicGameObject);
		enemyPlanes.Add(enemyF16GameObject);
		enemyPlanes.Add(b52GameObject);
		
		selectedPlaneBase = Resources.Load(selectedPlaneName) as GameObject;
		
		objectListsScript.setEnemyPlaneGameObjectList(enemyPlanes);
		
		// The first spawn is at the fixed position (0, 182.5, -185), rotated 90 degrees about the
		// y axis.
		selectedPlane = Instantiate (selectedPlaneBase, new Vector3(0, 182.5f, -185), Quaternion.Euler(0, 90, 0)) as GameObject;
		selectedPlane.transform.localScale = new Vector3(selectedPlane.transform.localScale.x, selectedPlane.transform.localScale.y, selectedPlane.transform.localScale.z);
		
		
		// Stats are copied from the selected plane's base entry, so the plane number must be a
		// valid index into userPlanesProperties.
		GamePlayPlaneProperties selectedPlanePropertyScript = selectedPlane.AddComponent("GamePlayPlaneProperties") as GamePlayPlaneProperties;
		
		selectedPlanePropertyScript.setCurrentPlaneSpeed(userPlanesProperties[selectedPlaneNumber].getCurrentPlaneSpeed());
		selectedPlanePropertyScript.setCurrentPlaneSteering(userPlanesProperties[selectedPlaneNumber].getCurrentPlaneSteering());
		selectedPlanePropertyScript.setCurrentPlaneArmor(userPlanesProperties[selectedPlaneNumber].getCurrentPlaneArmor());
		selectedPlanePropertyScript.setMissileFeature(userPlanesProperties[selectedPlaneNumber].getMissileFeature());
		selectedPlanePropertyScript.setPlaneID(selectedPlaneNumber);
		
		// The shared user plane speed is the plane speed divided by 600; for example, a speed of
		// 300 gives 0.5.
		objectListsScript.setUserPlaneSpeed(selectedPlanePropertyScript.getCurrentPlaneSpeed()/600f);
		
		// Ammo Properties		
		
		// Machinegun
		if (objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].getMachineGunUnlimitedAmmo())
		{
			// Unlimited machine gun ammo is stored as 5000 rounds. Limited ammo is capped at the
			// same 5000, so 7200 owned becomes 5000 and 1200 stays 1200.
			selectedPlanePropertyScript.setMachineGunAmmo(5000);
		}
		else if (!objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].getMachineGunUnlimitedAmmo())
		{
			int userMachineGunAmmo = objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].getMachineGunCurrentAmmo(); 
			
			if (userMachineGunAmmo > 5000)
			{
				selectedPlanePropertyScript.setMachineGunAmmo(5000);
			}
			else
				selectedPlanePropertyScript.setMachineGunAmmo(userMachineGunAmmo);
		}
		
		
		// Missile
		if (objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].getMissileUnlimitedAmmo())
		{			
			// Unlimited missiles fill to getMaxMissileCount, while limited ones are capped by
			// getCurrentMaxMissileCount, a different getter.
			selectedPlanePropertyScript.setMissileAmmo(objectListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getMaxMissileCount());
		}
		else if (!objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].getMissileUnlimitedAmmo())
		{
			int userMissileAmmo = objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].getMissileCurrentAmmo();
			// Example: 12 owned missiles on a plane whose current max is 8 loads 8; 5 owned loads
			// 5.
			if (userMissileAmmo > objectListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getCurrentMaxMissileCount())
			{
				selectedPlanePropertyScript.setMissileAmmo(objectListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getCurrentMaxMissileCount());
			}
			else
			{
				selectedPlanePropertyScript.setMissileAmmo(userMissileAmmo);
			}			
		}
		
		// Guided Missile
		int userGuidedMissileAmmo = objectListsScript.getGuidedMissilesBaseProperties()[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileCurrentAmmo(); 
		// Guided missiles have no unlimited case and are capped at the plane's current max guided
		// missile count.
		if (userGuidedMissileAmmo > objectListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getCurrentMaxGuidedMissileCount())
		{
			selectedPlanePropertyScript.setguidedMissileAmmo(objectListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getCurrentMaxGuidedMissileCount());
		}
		else
		{
			selectedPlanePropertyScript.setguidedMissileAmmo(userGuidedMissileAmmo);
		}		
		
		// A Rigidbody is added with gravity turned off, so physics does not pull the plane down.
		selectedPlane.AddComponent("Rigidbody");
		selectedPlane.gameObject.rigidbody.useGravity = false;
		
		// Google Analytics
		if (GoogleAnalytics.instance) 
		{
            // Logs the Game Play screen only when an analytics instance exists.
            GoogleAnalytics.instance.LogScreen("Game Play");
		}
		
	}
	
	void OnDestroy()
	{
		// Frees Resources-loaded assets that are no longer referenced once this object goes.
		Resources.UnloadUnusedAssets();
	}
	
	// when player respawns user plane created
	public void CreateUserPlane(Vector3 UserPlanePosition, int userMachineGunAmmo, int userMissileAmmo, int userGuidedMissileAmmo)
	{
		// Respawn path: the ammo counts are applied exactly as passed, without the caps used in
		// Start, and the shared user plane speed is not set again.
		selectedPlane = Instantiate (selectedPlaneBase, UserPlanePosition, Quaternion.Euler(0, 90, 0)) as GameObject;
		selectedPlane.transform.localScale = new Vector3(selectedPlane.transform.localScale.x, selectedPlane.transform.localScale.y, selectedPlane.transform.localScale.z);
		
		
		GamePlayPlaneProperties selectedPlanePropertyScript = selectedPlane.AddComponent("GamePlayPlaneProperties") as GamePlayPlaneProperties;
		
		selectedPlanePropertyScript.setCurrentPlaneSpeed(userPlanesProperties[selectedPlaneNumber].getCurrentPlaneSpeed());
		selectedPlanePropertyScript.setCurrentPlaneSteering(userPlanesProperties[selectedPlaneNumber].getCurrentPlaneSteering());
		selectedPlanePropertyScript.setCurrentPlaneArmor(userPlanesProperties[selectedPlaneNumber].getCurrentPlaneArmor());
		selectedPlanePropertyScript.setMissileFeature(userPlanesProperties[selectedPlaneNumber].getMissileFeature());
		selectedPlanePropertyScript.setMachineGunAmmo(userMachineGunAmmo);
		selectedPlanePropertyScript.setMissileAmmo(userMissileAmmo);
		selectedPlanePropertyScript.setguidedMissileAmmo(userGuidedMissileAmmo);
		selectedPlanePropertyScript.setPlaneID(selectedPlaneNumber);
		
		selectedPlane.AddComponent("Rigidbody");
		selectedPlane.gameObject.rigidbody.useGravity = false;
	}

}
