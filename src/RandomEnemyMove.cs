using UnityEngine;

// this script is random enemy plane movement
public class RandomEnemyMove : CommonEnemyMovement {

    // readonlyscript storage single in all game
    UserPlaneController userPlaneControllerScript;
    Buttons buttonsScript;
    // find it to get user Speed
    ObjectsAndLists objectsAndListsScript;

    // objects about vector fly
    // with enemyplanevector class we learn enemy plane fly what angle
    GameObject userPlaneGO;
    // distance between user and enemy plane
    int distanceWithUserPlane;

    // to move enemy plane right, left and straight, define percentage for each movement
    int leftMovementPossibility;
    int straightMovementPossibility;
    int rightMovementPossibility;
    // and counter storage to store counter
    int randomMovementDirection;

    // to slow plane, need these properties
    Vector3 lastVelocity;
    bool getLastVelocity;
    bool setLastVelocity;

    // it is enemy speed
    float enemySpeed;
    // change random movement straight possibility with zigzag
    int randomStraigtMoveWeight;
	
	// method to set enemy speed
	public void setEnemySpeed(float enemySpeed) {
		this.enemySpeed = enemySpeed;
	}

	// method to get enemyspeed
	public float getEnemySpeed() {
		return enemySpeed;
	}

	// method to change randomstraight, zigzag value
	public void setRandomStraigtMoveWeight(int randomStraigtMoveWeight) {
		this.randomStraigtMoveWeight = randomStraigtMoveWeight;
	}

	// Use this for initialization
	void Start () {
		// get user speed
		GameObject userSelectionsGO = GameObject.Find("UserSelection");
		objectsAndListsScript = userSelectionsGO.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;


		userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
		if(userPlaneGO != null) {
			userPlaneControllerScript = userPlaneGO.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
		}
		
		// find buttonsScript
		GameObject buttonsObject = GameObject.Find("ButtonAndLabel");
		buttonsScript = buttonsObject.GetComponent(typeof(Buttons)) as Buttons;

		// set rando straight, left, and right percentages
		straightMovementPossibility = randomStraigtMoveWeight;
		// This depends on setRandomStraigtMoveWeight being called before Start. A weight of 80
		// gives left = 80 + (-20)/2 = 70, and a weight of 0 gives -50.
		leftMovementPossibility = randomStraigtMoveWeight + ((randomStraigtMoveWeight - 100)/2);
		rightMovementPossibility = 100;
		randomMovementDirection = Random.Range(1, 100);

		// chose first random time enemy plane direction
		ChooseFirstRandomMovement(leftMovementPossibility, 
		                          straightMovementPossibility, 
		                          rightMovementPossibility, 
		                          randomMovementDirection);
		
		// reset straight, left, right movement percentage
		straightMovementPossibility = randomStraigtMoveWeight;
		// After the first pick, left is fixed at 50 whatever the weight is.
		leftMovementPossibility = 50;
		rightMovementPossibility = 100;
	}
	
	// Update is called once per frame
	void Update () {
		// if userplane not created
		if(userPlaneControllerScript == null) {
			// getComponent userplanecontroller
			userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
			if(userPlaneGO != null) {
				userPlaneControllerScript = userPlaneGO.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
			}
		}
		
		// buttonsScript null check
		if(buttonsScript == null) {
			GameObject buttonsObject = GameObject.Find("ButtonAndLabel");
			if(buttonsObject != null) {
				buttonsScript = buttonsObject.GetComponent(typeof(Buttons)) as Buttons;
			}
		}

		// if setLastVelocity true. 
		// slow enemy plane movement
		if(setLastVelocity) {
			// set enemy plane velocity with lastVelocity value
			rigidbody.velocity = lastVelocity;
			// reset setLast Velocity 
			setLastVelocity = false;
		}
		
		// if game is not paused
		if(!objectsAndListsScript.getGamePaused()) {
			getLastVelocity = true;
			// move enemy plane
			Vector3 newMovementVector = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			newMovementVector.z = newMovementVector.z 
				- (enemySpeed/1780f) + objectsAndListsScript.getUserPlaneSpeed();
			transform.position = new Vector3(newMovementVector.x, newMovementVector.y, newMovementVector.z);
			
			// get distance between user plane
			if(userPlaneGO != null) {
				distanceWithUserPlane = (int)(transform.position.z - userPlaneGO.transform.position.z);
			}
			
			// if distance under 220 
			if(distanceWithUserPlane < 220) {
				// get user is on view
				(GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController).setUserOnView(true);
				// for new zigzag, optional added to random enemy
				int randomLowerBound, randomUpperBound;
				// if enemy plane is over left border. call if
				if(transform.position.x < -objectsAndListsScript.getGamePlaySideBorder()) {
					// has to update call randommovement method. if run, random movement method is not call
					if(getChangeDirectionTime() == 12) {
						// if not call, reset changeTime properties
						setRandomMovementTime(1);
						setChangeDirectionTime(12);
					}
					
					// reset straight movementpossibility
					straightMovementPossibility = 0;
					// reset leftmovementpossibilit
					leftMovementPossibility = 0;
					// set rightmovementpossibility, but this has to be 100
					rightMovementPossibility = 100;
					// quick straight new variablers
					randomLowerBound = 50;
					// In this range the movement time bounds are 50 and 70 near a border, and 30 and 60
					// otherwise.
					randomUpperBound = 70;
				}
				// same above
				else if(transform.position.x > objectsAndListsScript.getGamePlaySideBorder()) {
					if(getChangeDirectionTime() == 12) {
						setRandomMovementTime(1);
						setChangeDirectionTime(12);
					}
					
					// reset straight
					straightMovementPossibility = 0;
					// reset left to 100
					leftMovementPossibility = 100;
					// reset right to 100
					rightMovementPossibility = 100;
					// quick straight timer
					randomLowerBound = 50;
					randomUpperBound = 70;
				} else {
					// if enemy is not out, reset general properties
					// reset straight percetage
					straightMovementPossibility = randomStraigtMoveWeight;
					// set left to 50%
					leftMovementPossibility = 50;
					// reset right percentage
					rightMovementPossibility = 100;
					// set standart straight timer
					randomLowerBound = 30;
					randomUpperBound = 60;
				}
				
				// if delaytime up call, get random movementDirection if does not call, enemy plane zigzag so mush
				if(getChangeDirectionTime() == 12) {
					// get movementDirection randomly calculate
					randomMovementDirection = Random.Range(1, 50) * 2;

				}
				// call random movement with movement possibilities
				RandomMovement(leftMovementPossibility, 
				               straightMovementPossibility, 
				               rightMovementPossibility, 
				               randomMovementDirection, 
				               randomLowerBound, 
				               randomUpperBound);
			}
			// if enemy plane under 350 distance
			else if(distanceWithUserPlane < 350) {
				// check enemy plane is in gamemap. random movement is closer to user plane
				checkEnemyisinMap(20, 
				                  40, 
				                  20);
			}
			// if enemy plane under 500
			else if(distanceWithUserPlane < 500) {
				// random movement method work now.
				if(getChangeDirectionTime() == 12) {
					// get movementDirection randomly calculate
					randomMovementDirection = Random.Range(1, 100);
				}
				// define borderLimitPercentage
				int randomLowerBound = 20;
				int randomUpperBound = 40;
				
				// call random movement method
				RandomMovement(leftMovementPossibility, 
				               straightMovementPossibility, 
				               rightMovementPossibility, 
				               randomMovementDirection, 
				               randomLowerBound, 
				               randomUpperBound);
			}
			
		}
		// if game paused
		else
		{
			// if get paused velocity not set
			if(getLastVelocity) {
				// set enemy planes current velocity
				lastVelocity = rigidbody.velocity;
				// reset getlastVelocity
				getLastVelocity = false;
			}

			// slow enemy plane
			rigidbody.velocity = Vector3.zero;
			// set set lastVelocity
			setLastVelocity = true;
		}
	}
}
