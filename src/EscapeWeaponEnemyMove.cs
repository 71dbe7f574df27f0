/*
 * Moves an enemy plane toward the player along z each frame and, by its z distance to the player
 * plane, wanders (350 to 500), is pushed back inside the side border (220 to 350), or within 220
 * steers randomly with weights that turn it away from a border it has crossed. A successful escape
 * roll forces a fresh steering decision in the same frame rather than opening a separate escape
 * mode. The player plane is looked up by tag each frame, and a pause saves, zeroes and later
 * restores the rigidbody velocity through the getLastVelocity and setLastVelocity flags.
 */
using UnityEngine;

public class EscapeWeaponEnemyMove : CommonEnemyMovement {
	
	private UserPlaneController userPlaneControllerScript;
	private Buttons buttonsScript;
	private ObjectsAndLists objectsAndListsScript;
	private GameObject userPlaneGO;
	private float enemySpeed;
	private int escapeMoveAbility;
	private bool escapeNow;// rocket yondugunde
	private bool escapeLockedGuidedMissile;
	private int randomStraigtMoveWeight;
	
	private int leftMovementPossibility;
	private int straightMovementPossibility;
	private int rightMovementPossibility;
	private int randomMovementDirection;
	private int distanceWithUserPlane;
	
	// enemy dururken yandigi ucan ucagin speed ini alan degiskenler
	private Vector3 lastVelocity;
	private bool getLastVelocity; // unpause oldugunda bir kere ucus hizını alacak
	private bool setLastVelocity;
	
	void Start () {
		GameObject hedefGO = GameObject.Find("UserSelection");
		objectsAndListsScript = hedefGO.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		GameObject buttonsGO = GameObject.Find("ButtonAndLabel");
		buttonsScript = buttonsGO.GetComponent(typeof(Buttons)) as Buttons;
		userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
		
		straightMovementPossibility = 50; // % 50 change
		leftMovementPossibility = 75;
		rightMovementPossibility = 100;
		randomMovementDirection = Random.Range(1,100);
		
		ChooseFirstRandomMovement(leftMovementPossibility, straightMovementPossibility,
			rightMovementPossibility, randomMovementDirection);		
		
	}// start
	
	public void setEnemySpeed(float enemySpeed) { this.enemySpeed = enemySpeed;	}
	public float getEnemySpeed() { return enemySpeed; }
	public void setEscapeMoveAbility(int escapeMoveAbility) { this.escapeMoveAbility = escapeMoveAbility; }
	public void setEscapeNow(bool escapeNow) { this.escapeNow = escapeNow; }
	public bool getEscapeNow() { return escapeNow; }
	/// <summary>
	/// Only stored and returned in this class.
	/// </summary>
	public void setEscapeLockedGuidedMissile(bool escapeLockedGuidedMissile) { this.escapeLockedGuidedMissile = escapeLockedGuidedMissile; }
	public bool getEscapeLockedGuidedMissile() { return escapeLockedGuidedMissile; }
	public void setRandomStraigtMoveWeight(int randomStraigtMoveWeight) { this.randomStraigtMoveWeight = randomStraigtMoveWeight; }
	
	// Update is called once per frame
	void Update () {
		
		if(buttonsScript == null){
			GameObject buttonsGO = GameObject.Find("ButtonAndLabel");
			buttonsScript = buttonsGO.GetComponent(typeof(Buttons)) as Buttons;
		}
		
		if(setLastVelocity){
			rigidbody.velocity = lastVelocity;
			setLastVelocity = false;
		}
		
		// Looked up each frame, so once no tagged plane exists the distance keeps its last value;
		// it starts at 0, which counts as near.
		userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
		
		if(!objectsAndListsScript.getGamePaused()){
			getLastVelocity = true;
			
			Vector3 calculate = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
			// Per Update, z drops by enemySpeed / 1780 and rises by the player's plane speed.
			calculate.z -= (enemySpeed/1780.0f) - objectsAndListsScript.getUserPlaneSpeed();
			this.transform.position = new Vector3(calculate.x, calculate.y, calculate.z);
			
			if(userPlaneGO != null){
				distanceWithUserPlane = (int)(this.transform.position.z - userPlaneGO.transform.position.z);
			}
			
			if(distanceWithUserPlane < 220){// look at user
				(GetComponent(typeof(EnemyPlaneController))as EnemyPlaneController).setUserOnView(true);
				
				if(escapeNow){
					int random = Random.Range(1, 100);
					// Worked: with escapeMoveAbility 30, rolls 1 to 29 succeed; a hold of 1 at
					// stage 12 lets the RandomMovement call below drop it to 0 and pick a new
					// heading this frame, with the direction rerolled first.
					if(random < escapeMoveAbility){
						// immediatly change stats
						setRandomMovementTime(1);
						setChangeDirectionTime(12);
					}
					escapeNow = false;
				}//escapeNow end
				
				//görunmeyen sinira varıp gitmemesi icin sınırda kacmasını sağla
				int randomLowerBound, randomUpperBound;
				// Beyond the left border, zero straight and left thresholds send every rerolled
				// value to the right branch; beyond the right border a left threshold of 100
				// catches every rerolled steer value.
				if(transform.position.x < -objectsAndListsScript.getGamePlaySideBorder()){
					if(getChangeDirectionTime() == 12){
						setRandomMovementTime(1);
						setChangeDirectionTime(12);
					}
					// If enemy on map left if it is at rightside.
					// enemy at left side
					straightMovementPossibility = 0;
					leftMovementPossibility = 0;
					rightMovementPossibility = 100;
					
					randomLowerBound = 50;
					randomUpperBound = 70;
				}
				else if(transform.position.x > objectsAndListsScript.getGamePlaySideBorder()){
					if(getChangeDirectionTime() == 12){
						setRandomMovementTime(1);
						setChangeDirectionTime(12);
					}
					straightMovementPossibility = 0;
					leftMovementPossibility = 100;
					rightMovementPossibility = 100;
					
					randomLowerBound = 50;
					randomUpperBound = 70;
				}
				else{
					// Worked: a weight of 60 gives straight on rolls up to 60 and left = 60 +
					// (-40)/2 = 40, so steer values up to 40 go left and the rest right.
					straightMovementPossibility = randomStraigtMoveWeight;//soley change
					leftMovementPossibility = randomStraigtMoveWeight + (randomStraigtMoveWeight-100)/2;
					rightMovementPossibility = 100;
					
					randomLowerBound = 30;
					randomUpperBound = 60;
				}
				
				// Rerolling only at 12 stops a straight result from cutting into a reversal in
				// progress.
				if(getChangeDirectionTime() == 12){
					randomMovementDirection = Random.Range(1,100);
				}
				
				RandomMovement(leftMovementPossibility, straightMovementPossibility,
					rightMovementPossibility,randomMovementDirection, randomLowerBound, randomUpperBound);
				
			}
			else if(distanceWithUserPlane < 350){ // between 220-350
				// Only a plane beyond x ±20 is pushed back, holding 20 to 39 calls.
				checkEnemyisinMap(20, 40, 20);
			}
			else if(distanceWithUserPlane < 500){ // between 350 - 500
				int randomLowerBound = 20;
				int randomUpperBound = 40;
				if(getChangeDirectionTime() == 12){
					randomMovementDirection = Random.Range(1,100);
				}// if end
				
				// Wanders with the possibilities last stored by Start or the near branch.
				RandomMovement(leftMovementPossibility, straightMovementPossibility,
					rightMovementPossibility, randomMovementDirection, randomLowerBound, randomUpperBound);
			}
		}// don't pause
		else{// if gamePaused
			// Only the first paused frame saves the velocity, so the zero set below does not
			// overwrite it.
			if(getLastVelocity){
				lastVelocity = rigidbody.velocity;
				getLastVelocity = false;
			}
			rigidbody.velocity = Vector3.zero;
			setLastVelocity = true;
		}
	}// update end
}
