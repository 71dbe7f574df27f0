/*
 * Flies a player guided missile each frame toward the enemy that Buttons reported as locked when
 * the missile started, or straight along +z when there is none. Start reads the equipped missile's
 * damage, speed and tracking angle from ObjectsAndLists, using the index from UserSelections, and
 * attaches two smoke effects. While ObjectsAndLists reports the game paused, Update stores the
 * rigidbody velocity once and holds it at zero, then restores it on the first running frame. The
 * missile explodes and is destroyed once it is 200 units past its start on z, or past the user
 * plane's z + 200.
 */
using UnityEngine;


public class GuidedMissileMove : MonoBehaviour {
	
	private UserSelections userSelectionsScript;	
	private ObjectsAndLists objectListsScript;
	private Buttons buttonsScript;
	private GameObject userPlaneGO;
	
	private float guidedMissileSpeed;		
	private float guidedMissileTracking;
	private int randomTracking;
	private Vector3 initiatedPosition;
	private GameObject lockedEnemy;
	private Vector3 lastVelocity;
	/// <summary>
	/// getLastVelocity is re-armed on every running frame so a pause captures velocity only on its
	/// first frame; setLastVelocity marks that a restore is due.
	/// </summary>
	private bool getLastVelocity;
	private bool setLastVelocity;
	private int weaponDamage;//user weapon damage
	private GameObject initiatedDamageSmoke;
	private GameObject initiatedMissileSmoke;
	
	public int getWeaponDamage() {
		return weaponDamage;
	}
	
	void Start () {		
		GameObject userSelectionGO = GameObject.Find("UserSelection");
		this.userSelectionsScript = (UserSelections)userSelectionGO.GetComponent(typeof(UserSelections));
		this.objectListsScript = (ObjectsAndLists)userSelectionGO.GetComponent(typeof(ObjectsAndLists));
	
		// Damage is the base value divided by 1.5 and truncated, e.g. 100 gives 66; speed and
		// tracking below are scaled the same way from the same equipped entry.
		this.weaponDamage = (int)(objectListsScript.getGuidedMissilesBaseProperties()[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileDamage() / 1.5f);
		
		//5-70 (65+5=70)
		this.guidedMissileSpeed = objectListsScript.getGuidedMissilesBaseProperties()[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileSpeed() / 30f;
		
		//5-50 (45+5=50)
		this.guidedMissileTracking = objectListsScript.getGuidedMissilesBaseProperties()[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileTracking() / 3.2f;
		
		this.userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");

		GameObject buttonAndLabelGO = GameObject.Find("ButtonAndLabel"); 
        this.buttonsScript = (Buttons)buttonAndLabelGO.GetComponent(typeof(Buttons));
		
		
		//Locked target		
		this.lockedEnemy = buttonsScript.getGuidedMissileLockedTarget();					
		// Integer Random.Range excludes the upper bound, so this yields 1 to 99.
		this.randomTracking = Random.Range(1, 100);
		
		initiatedPosition = transform.position;
		
		//Smoke behind missile
		this.initiatedDamageSmoke = Instantiate(Resources.Load("MissileSmoke2"), new Vector3(0.04f, -3.59f, -0.48f), Quaternion.Euler(0,90,0)) as GameObject;
		// The "as" cast gives null if the loaded resource is not a GameObject, hence the guard;
		// after parenting, the local position overrides the world spawn point.
		if(initiatedDamageSmoke) {
			initiatedDamageSmoke.transform.parent = gameObject.transform;
			initiatedDamageSmoke.transform.localPosition = new Vector3(9.0f, 0f, 0f);
			initiatedDamageSmoke.transform.localRotation = Quaternion.Euler(0,90,0);
		}
		this.initiatedMissileSmoke = Instantiate(Resources.Load("MissileSmoke"), new Vector3(0.04f, -2.1f, -0.48f), Quaternion.Euler(0,90,0)) as GameObject;
		if(initiatedMissileSmoke) {
			initiatedMissileSmoke.transform.parent = gameObject.transform;
			initiatedMissileSmoke.transform.localPosition = new Vector3(3.0f, 0f, 0f);
			initiatedMissileSmoke.transform.localRotation = Quaternion.Euler(0,90,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The Find result is not checked here, so this throws if "ButtonAndLabel" is absent.
		if(buttonsScript == null) {			
    		GameObject buttonAndLabelGO = GameObject.Find("ButtonAndLabel"); 
    		this.buttonsScript = (Buttons)buttonAndLabelGO.GetComponent(typeof(Buttons));
    	}
    	
    	if(!objectListsScript.getGamePaused()) {
    		getLastVelocity = true;
    		if(setLastVelocity) {
				rigidbody.velocity = lastVelocity;
				setLastVelocity = false;
			}
    		
    		//To measure changement
    		float previousPositionX = transform.position.x;
    		
	    	// The target is read from the stored reference each frame, so a destroyed enemy turns
	    	// this null and the missile flies straight.
	    	if(lockedEnemy != null) {//if there is a target, find the target's position, measure the angle and set a barrier				
				// find the target's position
				Vector3 target = lockedEnemy.transform.position;
				
				//find the angle and set a barrier by angle
				float difference = target.x - transform.position.x;
				// Signed z gap, so a target behind the missile gives a negative angle and falls to
				// the else branch; a zero gap makes the division infinite (90 degrees) or NaN, and
				// NaN fails both comparisons.
				float distance = target.z - transform.position.z;
				difference = Mathf.Abs(difference);
				// Example: x gap 10 and z gap 30 give atan(1/3), about 18.4 degrees, so it homes
				// only if tracking exceeds that.
				float angle = Mathf.Atan(difference / distance) * 180 / Mathf.PI;
				
				// The angle must be strictly above zero, so a target exactly in line (x gap 0)
				// also goes to the straight-flight branch.
				if(angle < guidedMissileTracking && angle > 0) {
					// Step per frame is speed*deltaTime*110 plus the user plane speed, which is
					// not scaled by deltaTime; MoveTowards never overshoots the target.
					transform.position = Vector3.MoveTowards(transform.position, target, guidedMissileSpeed*Time.deltaTime*110+objectListsScript.getUserPlaneSpeed());
					// Yaw follows this frame's sideways shift: moving +1 on x gives 90 - 5*(-1) =
					// 95 degrees.
					transform.rotation =  Quaternion.Euler(0, 90 - (5 * (previousPositionX - transform.position.x)), 0);			
					
					//Smoke behind missile
					ParticleAnimator particleAnim = this.initiatedMissileSmoke.GetComponent("ParticleAnimator") as ParticleAnimator;
					// The smoke force points against the sideways motion, 10 times its size.
					particleAnim.force = new Vector3(10* (previousPositionX - transform.position.x), 0, 0);
				}
				else {
					Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					// Moves 250*speed*deltaTime, faster than the 100 used when there is no target.
					pos.z += guidedMissileSpeed*Time.deltaTime*250;
					transform.position = new Vector3(pos.x, pos.y, pos.z);
					// rotation.y is the quaternion component, not degrees: for Euler(0,90,0) it is
					// about 0.707, giving a sideways force of about 400*0.207 = 83.
					rigidbody.AddForce(400 * (transform.rotation.y - 0.5f), 0, 0);
					Debug.Log(transform.rotation.y);
					
					// Explodes 200 units along z from where it was spawned.
					if(this.initiatedPosition.z + 200 <= transform.position.z) {
						Instantiate(Resources.Load("MissileExplode") as GameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), transform.rotation); 		
						Destroy(gameObject);
					}
				}
				
			}
			else {
				Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				// No target: slower straight flight with the same 200-unit limit.
				pos.z += guidedMissileSpeed*Time.deltaTime*100;
				transform.position = new Vector3(pos.x, pos.y, pos.z);
				
				if(this.initiatedPosition.z + 200 <= transform.position.z) {
					Instantiate(Resources.Load("MissileExplode") as GameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), transform.rotation); 		
					Destroy(gameObject);
				}
			}
			
			// A second limit relative to the user plane, checked after either branch.
			if(this.userPlaneGO != null) {
				if(transform.position.z > userPlaneGO.transform.position.z + 200) {
					Instantiate(Resources.Load("MissileExplode") as GameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1), transform.rotation); 		
					Destroy(gameObject);
				}
			}

		} else {
			// Paused branch: first paused frame saves velocity; every paused frame zeroes it and
			// arms the restore.
			if(getLastVelocity) {
				lastVelocity = rigidbody.velocity;
				getLastVelocity = false;
			}
			
			rigidbody.velocity = Vector3.zero;
			setLastVelocity = true;
		}
	}
}
