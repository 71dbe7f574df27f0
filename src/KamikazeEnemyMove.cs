using UnityEngine;

// this script is kamikaze enemy plane movement part
public class KamikazeEnemyMove : CommonEnemyMovement {

    // enemy plane speed
    float enemySpeed;
    // enemy plane's kamikazeTrackUserAbility. with this property, enemy can track user speed
    int kamikazeTrackAbility;

    // enemyPlane's reference
    // UserPlaneController readonlyscript
    UserPlaneController userPlaneControllerScript;
    // Buttons readonlyscript
    Buttons buttonsScript;
    // enemyplane find with tag. if enemyplane created, enemyplanecontrollerscript reference it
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

    // readonlyscript storage single in all game
    // to get user speed
    ObjectsAndLists objectsAndListsScript;

    // for new track movement
    bool directionLeftBool;
    bool directionRightBool;
    int changeDirection;
    int trackDelayTime;
	
	// method to set enemyspeed. Enemycontroller call it
	public void setEnemySpeed(float enemySpeed) {
		this.enemySpeed = enemySpeed;
	}

	// method to get enemyspeed
	public float getEnemySpeed() {
		return enemySpeed;
	}

	// method to set enemy plane kamikazetrackAbility
	public void setKamikazeTrackAbility(int kamikazeTrackAbility) {
		this.kamikazeTrackAbility = kamikazeTrackAbility;
	}

	// Use this for initialization
	void Start () {
		// get enemyplane find with tag. "UserPlane"
		// to create kamikazeenemyplane, update get userplane
		userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
		// The user plane may not exist yet, so Update repeats this lookup until it succeeds.
		if(userPlaneGO != null) {
			userPlaneControllerScript = userPlaneGO.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
		}
		// get user plane speed
		GameObject userSelectionsGO = GameObject.Find("UserSelection");
		objectsAndListsScript = userSelectionsGO.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;

		// chose first time enemy random movement to left straight and right
		// to do this define percentage for each movement. and give first straigth left and right move percentage
		straightMovementPossibility = 50;
		// These thresholds rise from 50 to 75 to 100 and are compared against a roll from 1 to 99,
		// because Random.Range excludes its int upper bound.
		leftMovementPossibility = 75;
		rightMovementPossibility = 100;
		randomMovementDirection = Random.Range(1, 100);

		// call ChooseFirstRandomMovement method
		ChooseFirstRandomMovement(leftMovementPossibility,
		                          straightMovementPossibility, 
		                          rightMovementPossibility, 
		                          randomMovementDirection);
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

		// if setLastVelocity true.
		if(setLastVelocity) {
			// This restores the velocity saved when the game paused, on the first frame after the
			// pause.
			rigidbody.velocity = lastVelocity;
			setLastVelocity = false;
		}

		// if game is not paused
		if(!objectsAndListsScript.getGamePaused()) {
			getLastVelocity = true;
			// move enemy plane
			Vector3 newMovementVector = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			// Per frame the plane moves back by enemySpeed/1780 and forward by the user speed, so
			// an enemySpeed of 1780 with a user speed of 0 shifts it one unit toward the camera
			// each frame. This is not scaled by Time.deltaTime.
			newMovementVector.z = newMovementVector.z - (enemySpeed/1780f) + 
				objectsAndListsScript.getUserPlaneSpeed();
			transform.position = new Vector3(newMovementVector.x, newMovementVector.y, newMovementVector.z);
			
			// get distance between user plane
			if(userPlaneGO != null) {
				// The distance is truncated to int. If no user plane is found it keeps its last
				// value, which starts at 0 and so selects the kamikaze branch.
				distanceWithUserPlane = (int)(transform.position.z - userPlaneGO.transform.position.z);
			}
			
			// if distance under 220
			if(distanceWithUserPlane < 220) {
				(GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController).setUserOnView(true);
				// call Kamikaze Movement
				KamikazeMovement();
			
			}
			// if distance under 350
			else if(distanceWithUserPlane < 350) {
				// check enemy plane is over gameMap
				checkEnemyisinMap(20, 
				                  40, 
				                  20);
			}
			// if distance under 500
			else if(distanceWithUserPlane < 500) {
				// call random movement
				// define percentages
				int randomLowerBound = 20;
				int randomUpperBound = 40;
				
				// if change direction time is up
				if(getChangeDirectionTime() == 12) {
					// get movementDirection randomly calculate
					randomMovementDirection = Random.Range(1, 100);
				}
				
				// call RandomMovement methos
				RandomMovement(leftMovementPossibility, 
				               straightMovementPossibility, 
				               rightMovementPossibility, 
				               randomMovementDirection, 
				               randomLowerBound, 
				               randomUpperBound);
			}
		}
		// if game paused
		else {
			// if true
			if(getLastVelocity) {
				lastVelocity = rigidbody.velocity;
				// not enter if
				getLastVelocity = false;
			}
			// slow enemy plane
			rigidbody.velocity = Vector3.zero;
			// not enter this if again
			setLastVelocity = true;
		}
	}

    // enemy plane kamikaze movement. for diving and creashing
    void KamikazeMovement() {
        // if userPlane is not null
        if (userPlaneGO != null) {
            // if user X plus kamikazeEnemyPlane track ability if less than enemy plane
            if (userPlaneGO.transform.position.x + (kamikazeTrackAbility / 13) < transform.position.x) {
                // if delayTime 12, enter this if
                if (trackDelayTime == 12) {
                    // delaytime reset 0
                    trackDelayTime = 0;
                    // enter this if only one side
                    if (directionRightBool) {
                        // if change direction time is 12
                        if (changeDirection == 12) {
                            // slow enemyplane
                            rigidbody.velocity = Vector3.zero;
                            // move enemyplane
                            rigidbody.velocity = new Vector3(3, 0, 0);
                            // rotate enemy plane
                            transform.rotation = Quaternion.Euler(0, 0, -2);
                            // reduce changeDirection
                            changeDirection--;
                        }
                        // if change direction time 8
                        else if (changeDirection == 8) {
                            // same above
                            rigidbody.velocity = Vector3.zero;
                            // Velocity is zeroed with no new push, so the plane holds still for
                            // this step of the zigzag.
                            transform.rotation = Quaternion.Euler(0, 0, 0);
                            changeDirection--;
                        }
                        // if change direction time 4
                        else if (changeDirection == 4) {
                            // same 12 above
                            rigidbody.velocity = Vector3.zero;
                            rigidbody.velocity = new Vector3(-3, 0, 0);
                            transform.rotation = Quaternion.Euler(0, 0, 2);
                            changeDirection--;
                        }
                        // if changeDirection is 0
                        else if (changeDirection == 0) {
                            // same below 
                            rigidbody.velocity = Vector3.zero;
                            rigidbody.velocity = new Vector3(-10, 0, 0);
                            transform.rotation = Quaternion.Euler(0, 0, 5);
                            // reset change direction
                            changeDirection = 12;
                            // change track direction variablers
                            directionLeftBool = true;
                            directionRightBool = false;
                        }
                        // nothing else
                        else {
                            changeDirection--;
                        }
                    }
                    // if track direction down
                    else {
                        // slow first
                        rigidbody.velocity = Vector3.zero;
                        // move enemy plane
                        rigidbody.velocity = new Vector3(-15, 0, 0);
                        // rotate enemy plane
                        transform.rotation = Quaternion.Euler(0, 0, 5);
                        // change track direction variablers
                        directionLeftBool = true;
                        directionRightBool = false;
                    }
                } 
                // if track delaytime not 12
                else {
                    trackDelayTime++;
                }
            }
            // same all up
            else if (userPlaneGO.transform.position.x - (kamikazeTrackAbility / 13) > transform.position.x) {
                // if track delaytime 12
                if (trackDelayTime == 12) {
                    trackDelayTime = 0;
                    // if track down
                    if (directionLeftBool) {
                        // if number of change track direction 12
                        if (changeDirection == 12) {
                            // slow
                            rigidbody.velocity = Vector3.zero;
                            // move
                            rigidbody.velocity = new Vector3(-3, 0, 0);
                            // rotate plane
                            transform.rotation = Quaternion.Euler(0, 0, 2);
                            // reduce change direction
                            changeDirection--;
                        }
                        // if change direction time is 8
                        else if (changeDirection == 8) {
                            rigidbody.velocity = Vector3.zero;
                            transform.rotation = Quaternion.Euler(0, 0, 0);
                            changeDirection--;
                        }
                        // if change direction time is 4
                        else if (changeDirection == 4) {
                            rigidbody.velocity = Vector3.zero;
                            rigidbody.velocity = new Vector3(3, 0, 0);
                            transform.rotation = Quaternion.Euler(0, 0, -2);
                            changeDirection--;
                        }
                        // if change direction is 0
                        else if (changeDirection == 0) {
                            rigidbody.velocity = Vector3.zero;
                            rigidbody.velocity = new Vector3(10, 0, 0);
                            transform.rotation = Quaternion.Euler(0, 0, -5);
                            changeDirection = 12;
                            directionLeftBool = false;
                            directionRightBool = true;
                        }
                        // else reduce change direction
                        else {
                            changeDirection--;
                        }
                    }
                    // else move down track
                    else {
                        rigidbody.velocity = Vector3.zero;
                        // move enemy plane
                        rigidbody.velocity = new Vector3(15, 0, 0);
                        // rotate plane
                        transform.rotation = Quaternion.Euler(0, 0, -5);
                        directionLeftBool = false;
                        directionRightBool = true;
                    }
                } else {
                    trackDelayTime++;
                }
            }
            // else kamikaze dive
            else {
                // decrease velocity
                if (rigidbody.velocity.x > 0) {
                    // get velocity
                    Vector3 newVelocity = rigidbody.velocity;
                    // reduce velocity
                    newVelocity.x--;
                    // set velocity
                    rigidbody.velocity = newVelocity;
                } else {
                    // if velocity is under 0
                    // slow plane
                    rigidbody.velocity = Vector3.zero;
                    // slow plane rotation
                    transform.rotation = Quaternion.Euler(0, 0, 0);
                }
                // reset delay time
                trackDelayTime = 0;
            }
        }
    }
    // method section ends
}
