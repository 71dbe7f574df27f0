/*
 * Moves an unguided missile straight along z on each unpaused frame and explodes it at the end of
 * its range. Start reads damage, range and speed from the player's equipped missile entry in
 * ObjectsAndLists and parents two smoke effects to the missile. Player missiles fly +z and explode
 * past spawn z plus range; after setEnemyMissile(true) they fly -z and explode half the range
 * behind spawn. While the game is paused nothing moves.
 */
using UnityEngine;

public class MissileMove : MonoBehaviour {

	private UserSelections userSelectionsScript;	
	private ObjectsAndLists objectListsScript;
	private Buttons buttonsScript;
	private GameObject userPlaneGO;
	
	/// <summary>
	/// Assigned from an int cast, so damage holds whole numbers, e.g. 1000/1.5 stored as 666.
	/// </summary>
	private float weaponDamage;//user weapon damage	
	private float weaponSpeed;
	private float weaponFireRange;
	private bool enemyMissile;
	
	public GameObject damageSmoke;
	public GameObject initiatedDamageSmoke;
	public GameObject missileSmoke;
	public GameObject initiatedMissileSmoke;
	
	private float instantiatedPositionZ;

	public float getWeaponDamage() {
		return weaponDamage;
	}
	
	public void setEnemyMissile(bool enemyMissile) {
		this.enemyMissile = enemyMissile;
	}
	
	void Start () {
		GameObject userSelectionGO = GameObject.Find("UserSelection");
		this.userSelectionsScript = (UserSelections)userSelectionGO.GetComponent(typeof(UserSelections));
		this.objectListsScript = (ObjectsAndLists)userSelectionGO.GetComponent(typeof(ObjectsAndLists));
		this.userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
	
		//5000-90000 (90000-4500=85500)		
		this.weaponDamage = (int)(objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].getMissileDamage() / 1.5f);
		
		//25-75 (50+25=75) * 3 = 225
		this.weaponFireRange = objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].getMissileRange() * 3;
		
		//5-40 (35+5=40)
		this.weaponSpeed = objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].getMissileSpeed() / 14f;

		// Unlike the lookup in Update, this Find result is not null-checked.
		GameObject buttonAndLabelGO = GameObject.Find("ButtonAndLabel"); 
        this.buttonsScript = (Buttons)buttonAndLabelGO.GetComponent(typeof(Buttons));
        
		// Spawn z, the reference point for both range checks.
		this.instantiatedPositionZ = transform.position.z;
		
		//Smoke behind missile damage
		this.initiatedDamageSmoke = Instantiate(Resources.Load("MissileSmoke2"), new Vector3(0.04f, -3.59f, -0.48f), Quaternion.Euler(0,90,0)) as GameObject;
		// After parenting, the local position puts the damage smoke 9 units along the missile's
		// local x, overriding the world spawn point given to Instantiate.
		initiatedDamageSmoke.transform.parent = gameObject.transform;
		initiatedDamageSmoke.transform.localPosition = new Vector3(9.0f, 0f, 0f);
		initiatedDamageSmoke.transform.localRotation = Quaternion.Euler(0,90,0);
		
		//Smoke behind missile
		this.initiatedMissileSmoke = Instantiate(Resources.Load("MissileSmoke"), new Vector3(0.04f, -2.1f, -0.48f), Quaternion.Euler(0,90,0)) as GameObject;
		// The missile smoke sits 3 units along local x, nearer than the damage smoke.
		initiatedMissileSmoke.transform.parent = gameObject.transform;
		initiatedMissileSmoke.transform.localPosition = new Vector3(3.0f, 0f, 0f);
		initiatedMissileSmoke.transform.localRotation = Quaternion.Euler(0,90,0);
	}
	
	void Update () {
		if(buttonsScript == null) {			
    		GameObject buttonAndLabelGO = GameObject.Find("ButtonAndLabel"); 
			// Retries the lookup each frame until "ButtonAndLabel" exists.
			if(buttonAndLabelGO != null) {
    			this.buttonsScript = (Buttons)buttonAndLabelGO.GetComponent(typeof(Buttons));
    		}
    	}
    	
    	if(!objectListsScript.getGamePaused()) {
    		
    		if(!enemyMissile) {
				Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				// Example: base speed 28 gives weaponSpeed 2, so 200*deltaTime plus the user plane
				// speed per frame.
				pos.z += weaponSpeed*Time.deltaTime*100 + objectListsScript.getUserPlaneSpeed();
				transform.position = new Vector3(pos.x, pos.y, pos.z);
				
				// Example: base range 50 gives 150, so it explodes 150 units past its spawn z.
				if(transform.position.z > this.instantiatedPositionZ + weaponFireRange) {
					Instantiate(Resources.Load("MissileExplode") as GameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), transform.rotation); 		
		    		Destroy(gameObject);
			    }
    		} else {
				Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				// Fixed 20*50 = 1000 units per second toward -z, independent of the equipped
				// missile's speed.
				pos.z -= (20 * Time.deltaTime * 50);
				transform.position = new Vector3(pos.x, pos.y, pos.z);
				
				// Half range: with 150 it explodes 75 units behind its spawn point.
				if(transform.position.z < instantiatedPositionZ - weaponFireRange / 2) {
					Instantiate(Resources.Load("MissileExplode") as GameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), transform.rotation); 		
		    		Destroy(gameObject);
			    }
    		}
		}
	}
}
