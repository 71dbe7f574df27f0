/*
 * Moves a machine-gun bullet along z on each unpaused frame and destroys it once it leaves its
 * range. Player bullets go +z and die beyond the user plane's z plus range; after
 * setEnemyMachineGun(true) the bullet goes -z and dies half the range behind its own spawn z.
 * Damage and range always come from the player's equipped machine gun, for enemy bullets as well.
 */
using UnityEngine;

public class MachineGunMove : MonoBehaviour {

	private UserSelections userSelectionsScript;	
	private ObjectsAndLists objectListsScript;
	private Buttons buttonsScript;
	private GameObject userPlaneGO;
	
	private float weaponDamage;//user weapon damage
	private bool enemyMachineGun;
	private float weaponFireRange;
	private float instantiatedPositionZ;
	
	public float getWeaponDamage() {
		return weaponDamage;
	}

	public void setEnemyMachineGun(bool enemyMachineGun) {
		this.enemyMachineGun = enemyMachineGun;
	}
	
	void Start() {
		GameObject userSelectionGO = GameObject.Find("UserSelection");
		this.userSelectionsScript = (UserSelections)userSelectionGO.GetComponent(typeof(UserSelections));
		this.objectListsScript = (ObjectsAndLists)userSelectionGO.GetComponent(typeof(ObjectsAndLists));
		this.userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
	
		//0-150 (150)
		this.weaponDamage = objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].getMachineGunDamage() / 8f;
		//50-250 (200) * 2 = 400
		this.weaponFireRange = objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].getMachineGunFireRange() * 2f;
		
		GameObject buttonAndLabelGO = GameObject.Find("ButtonAndLabel"); 
        this.buttonsScript = (Buttons)buttonAndLabelGO.GetComponent(typeof(Buttons));
		
		// Spawn z, used only by the enemy range check.
		this.instantiatedPositionZ = transform.position.z;
	}
	
	void Update() {		
		if(buttonsScript == null) {			
    		GameObject buttonAndLabelGO = GameObject.Find("ButtonAndLabel"); 
    		this.buttonsScript = (Buttons)buttonAndLabelGO.GetComponent(typeof(Buttons));
    	}
    	
    	if(!objectListsScript.getGamePaused()) {
    		
    		if(!enemyMachineGun) {
				Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				// 350 units per second plus the user plane speed, which is added once per frame
				// rather than scaled by deltaTime.
				pos.z += Time.deltaTime*350 + objectListsScript.getUserPlaneSpeed();
				transform.position = new Vector3(pos.x, pos.y, pos.z);
				
				if(this.userPlaneGO != null) {
					Vector3 userPlanePosition = this.userPlaneGO.transform.position;
	   				// Example: base range 100 becomes 200, so the bullet dies more than 200 units
	   				// ahead of the user plane.
	   				if(transform.position.z > userPlanePosition.z + weaponFireRange) {
			    		Destroy(gameObject);
				    }
    			}
    		} else if(enemyMachineGun) {
				Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				// Fixed 2*60 = 120 units per second toward -z.
				pos.z -= (2 * Time.deltaTime * 60);
				transform.position = new Vector3(pos.x, pos.y, pos.z);
				
   				// With range 200 the bullet dies once it is 100 units behind its spawn point.
   				if(transform.position.z < instantiatedPositionZ - weaponFireRange / 2) {
		    		Destroy(gameObject);
			    }
    		}
		}
	}
}
