/*
 * Moves an enemy plane toward the player along z each frame and picks its sideways behaviour from
 * its z distance to the player plane: from 500 on it only advances, from 350 it wanders, from 220
 * it is pushed back inside the side border, and nearer it may dodge and then track the player's x.
 * A successful dodge roll reseeds the heading and opens a 30-step window of border-aware random
 * steering; when it runs out, KamikazeMovement steers toward the player with its own flags and
 * reversal counter. While ObjectsAndLists reports a pause, velocity is saved once, zeroed and
 * restored on resume.
 */
using UnityEngine;

public class EscapeWeaponAndKamikazeEnemyMove : CommonEnemyMovement {
	
	private UserPlaneController userPlaneControllerScript;
	private Buttons buttonsScript;
	private ObjectsAndLists objectsAndListsScript;
	private GameObject userPlaneGO;
	private float enemySpeed;
	private int escapeMoveAbility;
	private int randomStraigtMoveWeight;
	private int kamikazeTrackAbility;
	private bool escapeNow;// rocket yondugunde
	
	private int distanceWithUserPlane;
	private int leftMovementPossibility;
	private int straightMovementPossibility;
	private int rightMovementPossibility;
	private int randomMovementDirection;
	
	// enemy dururken yandigi ucan ucagin speed ini alan degiskenler
	private Vector3 lastVelocity;
	private bool getLastVelocity; // unpause oldugunda bir kere ucus hizını alacak
	/// <summary>
	/// Set while paused so the first unpaused Update puts lastVelocity back.
	/// </summary>
	private bool setLastVelocity;
	
	/// <summary>
	/// Steps of escape steering left; it starts at 0, so a near enemy tracks the player until a
	/// dodge succeeds.
	/// </summary>
	private int escapeMovementTime;
	private bool directionLeftBool;
	private bool directionRightBool;
	/// <summary>
	/// Kamikaze reversal stage counter, used like changeDirectionTime in the base class; it starts
	/// at 0 and the instant turns do not set it, so the first reversal jumps straight to its last
	/// step.
	/// </summary>
	private int changeDirection; // sola ya da saga gitmek icin gerekli degisken
	/// <summary>
	/// Counts calls between kamikaze steering steps; a step runs only when this reaches 12, which
	/// resets it to 0.
	/// </summary>
	private int trackDelayTime; // tracklerken aniden aksine givmemesi icin bir miktar bekle
	
	
	void Start () {
		GameObject objectsAndListsGO = GameObject.Find("UserSelection");
		objectsAndListsScript = objectsAndListsGO.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
		if(userPlaneGO != null){
			userPlaneControllerScript = userPlaneGO.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
		}
		GameObject buttonsGO = GameObject.Find("ButtonAndLabel");
		buttonsScript = buttonsGO.GetComponent(typeof(Buttons)) as Buttons;
		
		straightMovementPossibility = 50; // % 50 change
		leftMovementPossibility = 75;
		rightMovementPossibility = 100;
		// Random.Range(1,100) yields 1 to 99.
		randomMovementDirection = Random.Range(1,100);
		
		ChooseFirstRandomMovement(leftMovementPossibility, straightMovementPossibility,
			rightMovementPossibility, randomMovementDirection);		
		
	}// start
	
	public void setEnemySpeed(float enemySpeed){this.enemySpeed = enemySpeed;}
	public float getEnemySpeed(){return enemySpeed;}
	public void setEscapeMoveAbility(int escapeMoveAbility){this.escapeMoveAbility = escapeMoveAbility;}
	public void setRandomStraigtMoveWeight(int randomStraigtMoveWeight){this.randomStraigtMoveWeight = randomStraigtMoveWeight;}
	public void setKamikazeTrackAbility(int kamikazeTrackAbility){this.kamikazeTrackAbility = kamikazeTrackAbility;}
	
	public void setEscapeNow(bool escapeNow){this.escapeNow = escapeNow;}
	public bool getEscapeNow(){return escapeNow;}

	// Update is called once per frame
	void Update () {
		
		if(userPlaneControllerScript==null)
		{
			userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
			if(userPlaneGO!=null)
			{
				userPlaneControllerScript = userPlaneGO.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
			}
		}
		
		if(buttonsScript == null){
			GameObject buttonsGO = GameObject.Find("ButtonAndLabel");
			buttonsScript = buttonsGO.GetComponent(typeof(Buttons)) as Buttons;
		}
		
		// Restoring before the pause check puts the saved velocity back before this frame's
		// steering can replace it.
		if(setLastVelocity){
			rigidbody.velocity = lastVelocity;
			setLastVelocity = false;
		}
		if(!objectsAndListsScript.getGamePaused()){
			getLastVelocity = true;
			
			Vector3 calculate = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
			// Per Update, z drops by enemySpeed / 1780 and rises by the player's plane speed:
			// enemySpeed 1780 with a plane speed of 0.4 gives a step of -0.6.
			calculate.z -= (enemySpeed/1780.0f) - objectsAndListsScript.getUserPlaneSpeed();
			this.transform.position = new Vector3(calculate.x, calculate.y, calculate.z);
			
			// Positive means the enemy is ahead of the player; with no player plane the last
			// distance is kept.
			if(userPlaneGO != null){
				distanceWithUserPlane = (int)(this.transform.position.z - userPlaneGO.transform.position.z); 
			}
			
			// distanceWithUserPlane starts at 0, so until a player plane is found the enemy takes
			// this branch; negative distances land here too.
			if(distanceWithUserPlane < 220){// look at user
				(GetComponent(typeof(EnemyPlaneController))as EnemyPlaneController).setUserOnView(true);
				
				// Worked: with escapeMoveAbility 60, rolls 1 to 59 of 1 to 99 dodge. escapeNow is
				// cleared either way, so each request is rolled once.
				if(escapeNow){
					int random = Random.Range(1, 100);
					if(random < escapeMoveAbility){
						setRandomMovementTime(1);
						setChangeDirectionTime(12);
						escapeMovementTime = 30;
						
						randomMovementDirection = Random.Range(1,100);
						ChooseFirstRandomMovement(leftMovementPossibility, straightMovementPossibility,
							rightMovementPossibility, randomMovementDirection);		
					}
					escapeNow = false;
				}//escapeNow end
				else{
					// These possibilities are fields, so this wander uses whatever the border
					// logic below last stored.
					int randomLowerBound = 50;
					int randomUpperBound = 70;
					RandomMovement(leftMovementPossibility, straightMovementPossibility,
						rightMovementPossibility,randomMovementDirection, randomLowerBound, randomUpperBound);
					
				}// RandomMovement end
				
				// While this is above 0, RandomMovement runs here as well as above in a frame
				// where escapeNow was false, so its countdowns advance twice that frame.
				if(escapeMovementTime == 0){
					if(userPlaneGO != null){
						KamikazeMovement();	
					}
				}
				else if(escapeMovementTime < 0){
					escapeMovementTime = 0;
				}
				else{
					escapeMovementTime--;
					int randomLowerBound, randomUpperBound;
					
					// Beyond the left border, straight and left thresholds of 0 fail every
					// rerolled value, so the steer falls to the right branch; a hold of 1 while no
					// reversal is mid-way makes RandomMovement decide this frame.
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
						// Worked: a weight of 45 gives straight on rolls up to 45, and left = 45 +
						// (-55)/2 = 18 because integer division truncates toward zero; steer
						// values above 18 turn right.
						straightMovementPossibility = randomStraigtMoveWeight;//soley change
						leftMovementPossibility = randomStraigtMoveWeight + (randomStraigtMoveWeight-100)/2;
						rightMovementPossibility = 100;
						
						randomLowerBound = 30;
						randomUpperBound = 60;
					}
					
					// Rerolling only at 12 keeps the straight-or-turn choice fixed until a
					// reversal finishes.
					if(getChangeDirectionTime() == 12){
						randomMovementDirection = Random.Range(1,100);
						 
					}
					 
					RandomMovement(leftMovementPossibility, straightMovementPossibility,
						rightMovementPossibility, randomMovementDirection, randomLowerBound, randomUpperBound);
				}// escape time > 0 end
			}
			else if(distanceWithUserPlane < 350){ // between 220-350
				// Only a plane beyond x ±20 is pushed back here, with a hold of 20 to 39.
				checkEnemyisinMap(20, 40, 20);
			}
			else if(distanceWithUserPlane < 500){ // between 350 - 500
				int randomLowerBound = 20;
				int randomUpperBound = 40;
				if(getChangeDirectionTime() == 12){
					randomMovementDirection = Random.Range(1,100);
				}// if end
				
				RandomMovement(leftMovementPossibility, straightMovementPossibility,
					rightMovementPossibility, randomMovementDirection, randomLowerBound, randomUpperBound);
			}
		}
		else{// if gamePaused
			// Only the first paused frame copies the velocity, so the zero set below is not saved
			// over it.
			if(getLastVelocity){
				lastVelocity = rigidbody.velocity;
				getLastVelocity = false;
			}
			rigidbody.velocity = Vector3.zero;
			setLastVelocity = true;
		}
	}// update end
	
	/// <summary>
	/// Steers left when the enemy is right of the player by more than half the player's collider
	/// width plus 20 * kamikazeTrackAbility / 100 (integer maths: ability 50 gives 10), steers
	/// right when it is that far left, and brakes in between. Each steering step first waits 12
	/// calls, so a 13-step staged reversal spans about 169 calls.
	/// </summary>
	void KamikazeMovement(){
		
		if((userPlaneGO.transform.position.x + userPlaneGO.collider.bounds.size.x/2) + 20* kamikazeTrackAbility/100 < transform.position.x){//local.transform.position user
			if(trackDelayTime == 12){
				trackDelayTime = 0;
				if(directionRightBool){
					if(changeDirection == 12){
						rigidbody.velocity = Vector3.zero;
						rigidbody.velocity = new Vector3(3, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, -2);
						changeDirection--;
					}
					else if(changeDirection == 8){
						rigidbody.velocity = Vector3.zero;
						transform.rotation = Quaternion.Euler(0, 0, 0);
						changeDirection--;
					}
					else if(changeDirection == 4){
						rigidbody.velocity = Vector3.zero;
						rigidbody.velocity = new Vector3(-3, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, 2);
						changeDirection--;
					}
					else if(changeDirection == 0){
						rigidbody.velocity = Vector3.zero;
						rigidbody.velocity = new Vector3(-10, 0, 0);										
						transform.rotation = Quaternion.Euler(0, 0, 5);
						changeDirection = 12;
						directionLeftBool = true;
						directionRightBool = false;
					}
					else{
						changeDirection--;
					}
					
				}
				else{// if not directionRightBool init
					// When not heading right, the turn left is immediate at -15.
					rigidbody.velocity = Vector3.zero;
					rigidbody.velocity = new Vector3(-15, 0, 0);
					transform.rotation = Quaternion.Euler(0, 0, 5);
					directionLeftBool = true;
					directionRightBool = false;
				}
			}// delayTime end
			else{
				trackDelayTime++;	
			}
		}
		else if(userPlaneGO.transform.position.x - ((userPlaneGO.collider.bounds.size.x/2) + 20* kamikazeTrackAbility/100) > transform.position.x){// local.transform.position.x
			if(trackDelayTime == 12){
				trackDelayTime = 0;
				if(directionLeftBool){
					if(changeDirection == 12){
						rigidbody.velocity = Vector3.zero;
						rigidbody.velocity = new Vector3(-3, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, 2);
						changeDirection--;
					}
					else if(changeDirection == 8){
						rigidbody.velocity = Vector3.zero;
						transform.rotation = Quaternion.Euler(0, 0, 0);
						changeDirection--;
					}
					else if(changeDirection == 4){
						rigidbody.velocity = Vector3.zero;
						rigidbody.velocity = new Vector3(3, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, -2);
						changeDirection--;
					}
					else if(changeDirection == 0){
						rigidbody.velocity = Vector3.zero;
						rigidbody.velocity = new Vector3(10, 0, 0);										
						transform.rotation = Quaternion.Euler(0, 0, -5);
						changeDirection = 12;
						directionLeftBool = false;
						directionRightBool = true;
					}
					else{
						changeDirection--;
					}
					
				}
				else{// if not directionLeftBool init
					// When not heading left, the turn right is immediate at +15.
					rigidbody.velocity = Vector3.zero;
					rigidbody.velocity = new Vector3(15, 0, 0);
					transform.rotation = Quaternion.Euler(0, 0, -5);
					directionLeftBool = false;
					directionRightBool = true;
				}
			}
			else{
				trackDelayTime++;	
			}
		}
		else{// if between -20 to 20
			// Inside the dead zone, rightward speed decays by 1 per call (10 takes 10 calls),
			// while zero or leftward speed stops at once and the tilt levels.
			if(rigidbody.velocity.x > 0){
				Vector3 velocity = rigidbody.velocity;
				velocity.x--;
				rigidbody.velocity = velocity;
			}
			else{
				rigidbody.velocity = Vector3.zero;
				
				transform.rotation = Quaternion.Euler(0, 0, 0);
			}
			// Leaving the zone then waits a full 12-call delay before steering.
			trackDelayTime = 0;
		}// else between -20 to 20 end
	}// KamikazeMovement end
}
