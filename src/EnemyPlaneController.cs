using UnityEngine;

/// <summary>
/// Per-enemy controller. It runs the gun and missile timers, despawns the plane once it falls
/// behind the user, spawns smoke at half armor, and steers around other enemies with three
/// raycasts. It also shows or hides the lock markers and applies weapon damage.
/// </summary>
public class EnemyPlaneController : MonoBehaviour {

	//Enemy's armor status
	int enemyArmor;
	//point earned after destroying the enemy
	int enemyPoint;

	//For determine if this enemy has machineGun or not
	bool machineGunFeature;
	
	//For determine if this enemy has missile or not
	bool missileFeature;

	//For determine if this enemy is a bomber or not
	bool isBomber;
	
	//check if user on enemy's view or not
	bool userOnView;

	//determine enemy's movement type - 0:straight and random up-down movement, 1: moves towards player then escape through and repeat this 
	int movementType;

	GamePlayProperties gamePlayPropertiesScript;
	GameModeController gameModeControllerScript;
	/// <summary>
	/// Stays null when there is no "ButtonAndLabel" object in the scene.
	/// </summary>
	Buttons buttonsScript;
	//avoiding multiple box creation on destroy
	bool createBox;
	//tag of the weapon that hit last, credited with the kill
	string lastHitWeapon;

	//include bullet, missile prefabs
	public GameObject bullet;
	public GameObject missile;

	//relative to user plane prefab object
	GameObject userPlaneGO;

	//smoke prefab object
	GameObject damageSmokeGO;
	
	//smoke initiation status
	bool smokeInitiated;

	//initial value of armor
	int initialEnemyArmor;

	//for colorization
	bool enableGuidance;
	bool disableGuidance;
	//check if user has locked this enemy with guided missile or not
	bool userGuidedIsLocked;

	/// <summary>
	/// Found on the "UserSelection" object. Update reads the pause state from it every frame, so
	/// that object must exist.
	/// </summary>
	ObjectsAndLists objectsAndListsScript;

	//sound effect after destroying an enemy
	public AudioClip explosionAudio;

	public AudioClip missileShootAudio;
	public AudioClip machineGunShootAudio;

	//speed of enemy
	float initialSpeed;

	/// machine gun attribute
	// number of bullet fired before taking a rest
	// after this value reaches 10, machine gun can't be used until it cools down
	int machineGunTemp;
	/// <summary>
	/// Stays false for the whole cool-down, so firing cannot resume at a partial temperature.
	/// </summary>
	bool machineGunReady;
	bool machineGunCool;

	//missile attribute
	int missileTimer;
	/// <summary>
	/// Shared frame counter for the gun. While the gun is hot it fires two bullets every 15 frames,
	/// up to 10 volleys. While cooling, machineGunTemp drops by 2 every 15 frames. From 10 it goes
	/// 8, 6, 4, 2, 0, -2, and only the step below 0 resets it, so a full cool-down takes 6 x 15 =
	/// 90 frames.
	/// </summary>
	int frame;

	//setter function - set of enemy's armor
	public void setEnemyArmor(int enemyArmor)
	{
		// Start copies this value into initialEnemyArmor. Call this before Start runs, or the
		// half-armor smoke threshold is based on the old value.
		this.enemyArmor = enemyArmor;
	}

	//setter function - set enemy's point which the user earns
	public void setEnemyPoint(int enemyPoint)
	{
		this.enemyPoint = enemyPoint;
	}

	//setter function - set if the enemy's has machineGun or not
	public void setMachineGunFeature(bool machineGunFeature)
	{
		this.machineGunFeature = machineGunFeature;
	}

	//setter function - set if the enemy's has machineMissile or not
	public void setMissileFeature(bool missileFeature)
	{
		this.missileFeature = missileFeature;
	}

	//setter function - set if enemy is a bomber or not
	public void setIsBomber(bool isBomber)
	{
		this.isBomber = isBomber;	
	}

	//setter function - set if the user is on the enemy's view
	public void setUserOnView(bool userOnView)
	{
		this.userOnView = userOnView;
	}

	//setter function - set enemy's movement type
	public void setMovementType(int movementType)
	{
		// Read once in Start and again on every avoidance check. 0, 1 and 2 pick their own move
		// script, and any other value falls through to EscapeWeaponAndKamikazeEnemyMove. Set this
		// before Start so the right speed is read.
		this.movementType = movementType;
	}

	//getter function - get enemy's movement type
	public int getMovementType()
	{
		return movementType;
	}
	
	//setter function - set user guided missile lock on hand
	public void setUserGuidedIsLocked(bool userGuidedIsLocked)
	{
		this.userGuidedIsLocked = userGuidedIsLocked;
	}

	// Use this for initialization
	void Start () {
		//set machine gun ready as its default value
		machineGunReady = true;

		//intial value of GuidedMissile
		enableGuidance = false;
		// Both guidance flags start false, so the first lock is always handled by the show-marker
		// branch.
		disableGuidance = false;

		//intial value of box creation
		createBox = false;

		//find GamePlayProperties GO on the scene
		GameObject GamePlayProperties = GameObject.Find("GamePlayProperties");
		//find GamePlayProperties script under GamePlayProperties GO
		gamePlayPropertiesScript = GamePlayProperties.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;

		// Needs an object named "GamePlay" with GameModeController. The missed-plane counter
		// depends on it.
		GameObject gamePlayGO = GameObject.Find("GamePlay");
		gameModeControllerScript = gamePlayGO.GetComponent(typeof(GameModeController)) as GameModeController;

		//find the user plane game object on the scene
		userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
		
		//find buttons gameobject from the scene
		GameObject ButtonAndLabel = GameObject.Find("ButtonAndLabel");
		
		//if the game object exist on the screen
		if(ButtonAndLabel != null)
		{
			//find Buttons script of the game object
			buttonsScript = ButtonAndLabel.GetComponent(typeof(Buttons)) as Buttons;
		}

		//find UserSelection gameobject from the scene
		GameObject UserSelection = GameObject.Find("UserSelection");
		//find ObjectsAndLists script of the game object
		objectsAndListsScript = UserSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;

		//set initial armor vale as its default value
		initialEnemyArmor = enemyArmor;

		//damage smoke game object
		damageSmokeGO = Resources.Load("DamageSmoke") as GameObject;
		
		//initial value of the smoke
		smokeInitiated = false;

		//find the current intial attributes of enemy plane controller's
		if(getMovementType() == 0)
		{
			// If the move script is missing, initialSpeed stays 0. Every later avoidance clamp
			// then yields a speed of 0.
			RandomEnemyMove randomEnemyMoveScript = GetComponent(typeof(RandomEnemyMove)) as RandomEnemyMove;
			if(randomEnemyMoveScript != null)
			{
				initialSpeed = randomEnemyMoveScript.getEnemySpeed();
			}
		}
		else if(getMovementType() == 1)
		{
			KamikazeEnemyMove kamikazeEnemyMoveScript = GetComponent(typeof(KamikazeEnemyMove)) as KamikazeEnemyMove;
			if(kamikazeEnemyMoveScript != null)
			{
				initialSpeed = kamikazeEnemyMoveScript.getEnemySpeed();
			}
		}
		else if(getMovementType() == 2)
		{
			EscapeWeaponEnemyMove escapeWeaponEnemyMove = GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
			if(escapeWeaponEnemyMove != null)
			{
				initialSpeed = escapeWeaponEnemyMove.getEnemySpeed();
			}
		}
		else
		{
			EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndKamikazeEnemyMove = GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
			if(escapeWeaponAndKamikazeEnemyMove != null)
			{
				initialSpeed = escapeWeaponAndKamikazeEnemyMove.getEnemySpeed();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Pausing stops firing, despawning, the armor checks and collision avoidance. The
		// lock-marker block below sits outside this check and still runs while paused.
		if(!objectsAndListsScript.getGamePaused())
		{
			// if enemy has machine gun and user is on the enemy's view
			if(machineGunFeature && userOnView)
			{
				//frame check - frame >= 15 means loading time has passed
				if(frame >= 15)
				{
					//if enemy machine gun is ready with continuous shooting options by its cool down option
					if(machineGunTemp < 10 && machineGunReady)
					{
						//not cooling
						machineGunCool = false;

						//reset frame
						frame = 0;

						//increment the continuity of the MachineGun
						machineGunTemp++;

						//fire
						MachineGunFire();
					}
					//if enemy machine gun has been shooting continuously for a while, shut down
					else if(machineGunTemp >= 10)
					{
						//machine gun is not ready anymore, stop continuous firing
						machineGunReady = false;

						//cooling
						machineGunCool = true;
					}
				}

				//loading time of machine gun
				if(frame < 15)
				{
					//increment the frame
					frame++;
				}

				//if machineGun is cooling
				if(machineGunCool && frame >= 15)
				{
					//decrement the machineGunTemp
					machineGunTemp = machineGunTemp - 2;

					// reset frame
					frame = 0;
				}

				//when #value is smaller than 0, machine gun is ready with its initial states
				if(machineGunTemp < 0)
				{
					//set continuity of machine gun as 0
					machineGunTemp = 0;

					//machineGun is ready
					machineGunReady = true;

					//shut down the cooling state
					machineGunCool = false;
				}
			}//if(machineGunFeature && userOnView)

			//if enemy has missile feature and user is on the enemy's view
			if(missileFeature && userOnView)
			{
				//when #frame value reaches a number (currently 60), missile is fired
				if(missileTimer == 60)
				{
					//reset missile timer
					missileTimer = 0;

					//fire missile
					MissileFire();
				}
				//before the number -- intervals between firing
				else if(missileTimer < 60)
				{
					//increment the interval with 1
					missileTimer++;
				}
			}

			//check user in the game is available or not
			if(userPlaneGO != null)
			{
				//if enemy plane is in the backside of the user plane (with an offset, default -20.0f)
				if(transform.position.z < userPlaneGO.transform.position.z - 20.0f )
				{
					//destroy the enemy plane game object
					Destroy(this.gameObject);
				}
			}
			else
			//check user in the game is available or not anymore, if not, find the object again
			{
				// The user plane can be missing for a while, so it is looked up again each frame
				// until found. Until then, no despawn check is made.
				userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");			
			}

			//if the enemy plane is required to be destroyed
			if(enemyArmor <= 0 )
			{
				//if is not created yet
				if(!createBox)
				{
					// destroy the enemy plane
					DestroyEnemy();
				}
			}
			//if the plane has damaged more than half of its armor - to block repeated calls of smoke instantiation (with the value of smokeInitiated)
			else if(enemyArmor <= initialEnemyArmor/2f  && !smokeInitiated)
			{
				//continuity of smoke - left-right way
				float  randStmp = Random.Range(-0.02f, 0.02f);
				
				//instantiate the smoke
				GameObject damageSmokeGOTemp = (GameObject) Instantiate(damageSmokeGO, new Vector3(transform.position.x + randStmp, transform.position.y + 0.0069f, transform.position.z + 0.012f), Quaternion.identity);
				
				//set the parent game object as the enemy plane
				damageSmokeGOTemp.transform.parent = this.gameObject.transform;

				//current state of smoke - not to call anymore
				smokeInitiated = true;
			}
			
			//ray casting methods to detect if enemey planes crash each other
			//forward ray
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			//left forward ray
			Vector3 forwardLeft = new Vector3(1, 0, -0.33f);
   			//right forward ray
			Vector3 forwardRight = transform.TransformDirection(Vector3.right);
   			// The forward and right rays are cast with negated directions, so they point along this
   			// plane's local -forward and -right, the way it flies. The diagonal uses a fixed world
   			// vector, already forward-left in that frame, and does not rotate with the plane. Only
   			// the first ray that hits any collider is examined. If the forward ray hits something
   			// that is not an enemy, the left and right rays are never cast in that frame.
   			RaycastHit hitForward;
			Ray ForwardRay = new Ray(transform.position, -forward);
			Ray ForwardLeftRay = new Ray(transform.position, forwardLeft);
			Ray ForwardRightRay = new Ray(transform.position, -forwardRight);
			
			//forward distance is different for "normal" enemy and bomber
			int forwardDistance;
			// Bombers look 40 units ahead and other enemies 25, so bombers start giving way
			// sooner.
			if(isBomber)
			{
				//for bomber plane, distance of the ray is 40
				forwardDistance = 40;
			}
			else
			{
				//for normal plane, distance of the ray is 25
				forwardDistance = 25;
			}
			
			//forward ray
   			if (Physics.Raycast(ForwardRay, out hitForward, forwardDistance))
			{
				//if collides with enemy plane then
				if(hitForward.collider.tag == "EnemyPlane" && hitForward.collider.gameObject != this.gameObject)
				{
					//make some move calculations to prevent collisons
					EscapeEnemy(hitForward);
				}
			}
			//forward-left ray
   			else if (Physics.Raycast(ForwardLeftRay, out hitForward, forwardDistance))
			{
				//if collides with enemy plane then make some move calculations to prevent collisons
				if(hitForward.collider.tag == "EnemyPlane" && hitForward.collider.gameObject != this.gameObject)
				{
					//make some move calculations to prevent collisons
					EscapeEnemy(hitForward);
				}
			}
			//forward-right ray
   			else if (Physics.Raycast(ForwardRightRay, out hitForward, forwardDistance))
			{
				//if collides with enemy plane then make some move calculations to prevent collisons
				if(hitForward.collider.tag == "EnemyPlane" && hitForward.collider.gameObject != this.gameObject)
				{
					//make some move calculations to prevent collisons
					EscapeEnemy(hitForward);
				}
			}
		}//of pausing condition

		//coloration for enemy plane if user hitd a guided missile onto this plane
		//if target is locked
		if(userGuidedIsLocked && !enableGuidance)
		{
			//find all GMissileLock GO in the scene
			GameObject[] guidedTarget = GameObject.FindGameObjectsWithTag("GMissileLock");
			
			//find all GMissileLockMain GO in the scene
			GameObject[] guidedMissileLockMain = GameObject.FindGameObjectsWithTag("GMissileLockMain");
			
			//all GMissileLockMain game object in the scen
			foreach(GameObject guidedMissileLockMain1 in guidedMissileLockMain)
			{
				//child == parent -- if the GMissileLockMain object belongs to current enemy plane turn the visibility of all guidd_target object as true
				if(guidedMissileLockMain1.transform.parent == this.transform)
				{
					//all guided_target GO in the scene
					foreach(GameObject guidedTarget1 in guidedTarget)
					{
						//child == parent
						if(guidedTarget1.transform.parent == guidedMissileLockMain1.transform)
						{
							//turn visibility as true
							guidedTarget1.renderer.enabled = true;
							
							//green lock is currently appeared
							enableGuidance = true;
							// The flag only flips once a marker child under this plane is actually
							// found. Until then, the tag search runs again every frame while
							// locked.
							disableGuidance = false;
						}
					}
				}
			}
		}
		//if target is unlocked
		else if(!userGuidedIsLocked && enableGuidance)
		{
			//find all GMissileLock GO in the scene
			GameObject[] guidedTarget = GameObject.FindGameObjectsWithTag("GMissileLock");
			
			//find all GMissileLockMain GO in the scene
			GameObject[] guidedMissileLockMain = GameObject.FindGameObjectsWithTag("GMissileLockMain");
			
			//all GMissileLockMain game object in the scen
			foreach(GameObject guidedMissileLockMain1 in guidedMissileLockMain)
			{
				//child == parent -- if the GMissileLockMain object belongs to current enemy plane turn the visibility of all guidd_target object as false
				if(guidedMissileLockMain1.transform.parent == this.transform)
				{
					//all guided_target GO in the scene
					foreach(GameObject guidedTarget1 in guidedTarget)
					{
						//child == parent
						if(guidedTarget1.transform.parent == guidedMissileLockMain1.transform)
						{
							//turn visibility as false
							guidedTarget1.renderer.enabled = false;
							// Marks the lock as hidden so this search stops until the next lock.
							enableGuidance = false;
							disableGuidance = true;
						}
					}
				}
			}
		}		
	}

	//escape plane calculation method to prevent collisions involving with enemy planes
	void EscapeEnemy(RaycastHit hitForward){
		//if collides with enemy plane then
		if(hitForward.collider.gameObject != null && hitForward.collider.tag == "EnemyPlane")
		{		
			//to hold movement states of forward enemy plane
			bool forwardDirectionLeft = false;
			// These stay false when the matching move script is absent. The plane then counts as
			// neither straight nor turning, which sends it into the else branch.
			bool forwardDirectionStraight = false;
			bool forwardDirectionRight = false;
			
			//to hold movement speed of forward enemy plane
			float speedtempForward = 0.0f;
			
			//find the enemy plane game object by using the RaycastHit object's collider game object
			EnemyPlaneController enemyTemp = hitForward.collider.gameObject.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController;
			
			//for random move type
			if(enemyTemp.getMovementType() == 0)
			{
				// If the hit object has no EnemyPlaneController, enemyTemp is null. All direction
				// flags then stay false and the speed stays 0.
				RandomEnemyMove randEnemy;
				randEnemy = hitForward.collider.gameObject.GetComponent(typeof(RandomEnemyMove)) as RandomEnemyMove;
				if(randEnemy != null)
				{
					forwardDirectionLeft = randEnemy.getDirectionLeft();
					forwardDirectionStraight = randEnemy.getDirectionStraight();
					forwardDirectionRight = randEnemy.getDirectionRight();
					speedtempForward = randEnemy.getEnemySpeed();
				}
			}
			//for kamikaze move type
			else if(enemyTemp.getMovementType() == 1)
			{				
				KamikazeEnemyMove kamikazeEnemy;
				kamikazeEnemy = hitForward.collider.gameObject.GetComponent(typeof(KamikazeEnemyMove)) as KamikazeEnemyMove;
				if(kamikazeEnemy != null)
				{
					forwardDirectionLeft = kamikazeEnemy.getDirectionLeft();
					forwardDirectionStraight = kamikazeEnemy.getDirectionStraight();
					forwardDirectionRight = kamikazeEnemy.getDirectionRight();
					speedtempForward = kamikazeEnemy.getEnemySpeed();
				}
			}
			//for escaping weapon move type
			else if(enemyTemp.getMovementType() == 2)
			{
				EscapeWeaponEnemyMove escapeWeaponEnemy;
				escapeWeaponEnemy = hitForward.collider.gameObject.GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
				if(escapeWeaponEnemy != null)
				{
					forwardDirectionLeft = escapeWeaponEnemy.getDirectionLeft();
					forwardDirectionStraight = escapeWeaponEnemy.getDirectionStraight();
					forwardDirectionRight = escapeWeaponEnemy.getDirectionRight();
					speedtempForward = escapeWeaponEnemy.getEnemySpeed();
				}
			}
			//for escaping weapon and kamikaze move type
			else
			{
				EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndKamikazeEnemy;
				escapeWeaponAndKamikazeEnemy = hitForward.collider.gameObject.GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
				if(escapeWeaponAndKamikazeEnemy != null)
				{
					forwardDirectionLeft = escapeWeaponAndKamikazeEnemy.getDirectionLeft();
					forwardDirectionStraight = escapeWeaponAndKamikazeEnemy.getDirectionStraight();
					forwardDirectionRight = escapeWeaponAndKamikazeEnemy.getDirectionRight();
					speedtempForward = escapeWeaponAndKamikazeEnemy.getEnemySpeed();
				}
			}			
			
			//to hold movement states of current enemy plane
			bool currentDirectionLeft = false;
			bool currentDirectionStraight = false;
			bool currentDirectionRight = false;
			
			//to hold movement speed of current enemy plane
			float speedtempCurrent = 0.0f;

			//for random move type
			if(getMovementType() == 0)
			{
				RandomEnemyMove randEnemyTemp;
				randEnemyTemp = GetComponent(typeof(RandomEnemyMove)) as RandomEnemyMove;
				if(randEnemyTemp != null)
				{
					currentDirectionLeft = randEnemyTemp.getDirectionLeft();
					currentDirectionStraight = randEnemyTemp.getDirectionStraight();
					currentDirectionRight = randEnemyTemp.getDirectionRight();
					speedtempCurrent = randEnemyTemp.getEnemySpeed();
				}
			}
			//for kamikaze move type
			else if(getMovementType() == 1)
			{
				KamikazeEnemyMove kamikazeEnemyTemp;
				kamikazeEnemyTemp = GetComponent(typeof(KamikazeEnemyMove)) as KamikazeEnemyMove;
				if(kamikazeEnemyTemp != null)
				{
					currentDirectionLeft = kamikazeEnemyTemp.getDirectionLeft();
					currentDirectionStraight = kamikazeEnemyTemp.getDirectionStraight();
					currentDirectionRight = kamikazeEnemyTemp.getDirectionRight();
					speedtempCurrent = kamikazeEnemyTemp.getEnemySpeed();
				}
			}
			//for escaping weapon move type
			else if(getMovementType() == 2)
			{
				EscapeWeaponEnemyMove escapeWeaponEnemyTemp;
				escapeWeaponEnemyTemp = GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
				if(escapeWeaponEnemyTemp != null)
				{
					currentDirectionLeft = escapeWeaponEnemyTemp.getDirectionLeft();
					currentDirectionStraight = escapeWeaponEnemyTemp.getDirectionStraight();
					currentDirectionRight = escapeWeaponEnemyTemp.getDirectionRight();
					speedtempCurrent = escapeWeaponEnemyTemp.getEnemySpeed();
				}
			}
			//for escaping weapon and kamikaze move type
			else
			{
				EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndKmikazeEnemyTemp;
				escapeWeaponAndKmikazeEnemyTemp = GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
				if(escapeWeaponAndKmikazeEnemyTemp != null)
				{
					currentDirectionLeft = escapeWeaponAndKmikazeEnemyTemp.getDirectionLeft();
					currentDirectionStraight = escapeWeaponAndKmikazeEnemyTemp.getDirectionStraight();
					currentDirectionRight = escapeWeaponAndKmikazeEnemyTemp.getDirectionRight();
					speedtempCurrent = escapeWeaponAndKmikazeEnemyTemp.getEnemySpeed();
				}
			}						
			
			//change the speed currest speed value (when it's high, change it to low, vice versa)
			float newSpeedCurrent  = Mathf.Clamp(initialSpeed, 0.0f, speedtempCurrent + speedtempCurrent * 0.25f);
			
			//if current enemy's direction and forward enemy's direction is same, or either of them moves straight
			if ( currentDirectionLeft && forwardDirectionLeft ||
			    currentDirectionRight && forwardDirectionRight || 
			    currentDirectionStraight || forwardDirectionStraight )
			{
				// Both branches below apply the same settings to the plane that was hit. Only the
				// combined move type also clears its escape flag. The component is chosen by the
				// hit plane's movement type. The speed applied is initialSpeed clamped to 0..1.25 x
				// this plane's current speed. For example, initial 8 with current 4 gives 5, and a
				// current speed of 0 gives 0.
				if(enemyTemp.getMovementType() == 0)
				{
					//find movet script of forward object
					RandomEnemyMove randomEnemy = hitForward.collider.gameObject.GetComponent(typeof(RandomEnemyMove)) as RandomEnemyMove;
					
					//calculations
					if(randomEnemy != null)
					{
						// The hit plane takes the new speed, and its random-movement and
						// direction-change timers are set to 1 and 12, which shifts its course
						// away from this one.
						randomEnemy.setEnemySpeed(newSpeedCurrent);	
						randomEnemy.setRandomMovementTime(1);
						randomEnemy.setChangeDirectionTime(12);					
					}					
				}
				else if(enemyTemp.getMovementType() == 1)
				{
					KamikazeEnemyMove kamikazeEnemy = hitForward.collider.gameObject.GetComponent(typeof(KamikazeEnemyMove)) as KamikazeEnemyMove;
					
					//calculations
					if(kamikazeEnemy != null)
					{
						kamikazeEnemy.setEnemySpeed(newSpeedCurrent);	
						kamikazeEnemy.setRandomMovementTime(1);
						kamikazeEnemy.setChangeDirectionTime(12);					
					}					
				}
				else if(enemyTemp.getMovementType() == 2)
				{
					EscapeWeaponEnemyMove escapeWeaponEnemy = hitForward.collider.gameObject.GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
					
					//calculations
					if(escapeWeaponEnemy != null)
					{
						escapeWeaponEnemy.setEnemySpeed(newSpeedCurrent);	
						escapeWeaponEnemy.setRandomMovementTime(1);
						escapeWeaponEnemy.setChangeDirectionTime(12);					
					}					
				}
				else
				{
					EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndkamikazeEnemy = hitForward.collider.gameObject.GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
					
					//calculations
					if(escapeWeaponAndkamikazeEnemy != null)
					{
						escapeWeaponAndkamikazeEnemy.setEnemySpeed(newSpeedCurrent);	
						escapeWeaponAndkamikazeEnemy.setRandomMovementTime(1);
						escapeWeaponAndkamikazeEnemy.setChangeDirectionTime(12);
						escapeWeaponAndkamikazeEnemy.setEscapeNow(false);
					}					
				}
				
			}
			else
			{
				//change the forward enemy's move attributes
				if(enemyTemp.getMovementType() == 0)
				{
					RandomEnemyMove randomEnemyTemp1 = hitForward.collider.gameObject.GetComponent(typeof(RandomEnemyMove)) as RandomEnemyMove;
					
					if(randomEnemyTemp1 != null)
					{
						randomEnemyTemp1.setEnemySpeed(newSpeedCurrent);	
						randomEnemyTemp1.setRandomMovementTime(1);
						randomEnemyTemp1.setChangeDirectionTime(12);					
					}					
				}
				else if(enemyTemp.getMovementType() == 1)
				{
					KamikazeEnemyMove kamikazeEnemy1 = hitForward.collider.gameObject.GetComponent(typeof(KamikazeEnemyMove)) as KamikazeEnemyMove;
					
					if(kamikazeEnemy1 != null)
					{
						kamikazeEnemy1.setEnemySpeed(newSpeedCurrent);	
						kamikazeEnemy1.setRandomMovementTime(1);
						kamikazeEnemy1.setChangeDirectionTime(12);					
					}					
				}
				else if(enemyTemp.getMovementType() == 2)
				{
					EscapeWeaponEnemyMove escapeWeaponEnemy1 = hitForward.collider.gameObject.GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
					
					if(escapeWeaponEnemy1 != null)
					{
						escapeWeaponEnemy1.setEnemySpeed(newSpeedCurrent);	
						escapeWeaponEnemy1.setRandomMovementTime(1);
						escapeWeaponEnemy1.setChangeDirectionTime(12);					
					}					
				}
				else
				{
					EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndKamikazeEnemy1 = hitForward.collider.gameObject.GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
					if(escapeWeaponAndKamikazeEnemy1 != null)
					{
						escapeWeaponAndKamikazeEnemy1.setEnemySpeed(newSpeedCurrent);	
						escapeWeaponAndKamikazeEnemy1.setRandomMovementTime(1);
						escapeWeaponAndKamikazeEnemy1.setChangeDirectionTime(12);					
					}					
				}
			}
		}//if collides with enemy plane then make some move calculations to prevent collisons if out
	}

	//fire methods
	void MachineGunFire(){
		//audio for machine gun shooting
		audio.PlayOneShot(machineGunShootAudio);

		//instantiate first machine gun bullet
		GameObject bulletTemp = (GameObject) Instantiate(bullet, new Vector3((transform.position.x + 1.0f),
		                                                                     (transform.position.y - 0.3f),
		                                                                     (transform.position.z - 5f)), 
		                                                 Quaternion.Euler(90,0,0));
		MachineGunMove machineGunMovebTemp = bulletTemp.GetComponent(typeof(MachineGunMove)) as MachineGunMove;
		// Without this flag, the bullet would behave as a user bullet.
		machineGunMovebTemp.setEnemyMachineGun(true);
		// The tag is changed right after spawning, so this plane's own trigger check does not
		// treat these bullets as user "Bullet" hits.
		bulletTemp.tag = "EnemyBullet";

		//instantiate second bullet
		GameObject bulletTemp1 = (GameObject) Instantiate(bullet, new Vector3((transform.position.x - 0.5f),
		                                                                      (transform.position.y - 0.3f),
		                                                                      (transform.position.z - 5f)), 
		                                                  Quaternion.Euler(90,0,0));
		// Second barrel: the same setup at a mirrored x offset of -0.5 against the +1.0 of the
		// first.
		machineGunMovebTemp = bulletTemp1.GetComponent(typeof(MachineGunMove)) as MachineGunMove;
		machineGunMovebTemp.setEnemyMachineGun(true);
		bulletTemp1.tag = "EnemyBullet";
	}

	public void MissileFire(){
		//audio for missile shooting
		audio.PlayOneShot(missileShootAudio);
		
		//instantiate a rocket
		GameObject rocketTemp = (GameObject) Instantiate(missile, new Vector3(transform.position.x, (transform.position.y - 0.3f), (transform.position.z - 5f)), Quaternion.Euler(0,-90,0));
		
		//MissileMove script reference
		MissileMove missileMoveTemp = rocketTemp.AddComponent(typeof(MissileMove)) as MissileMove;
		// MissileMove is added at spawn rather than taken from the prefab. It is flagged as enemy
		// fire and retagged so it is not counted as a user "Missile" hit.
		missileMoveTemp.setEnemyMissile(true);
		rocketTemp.tag = "EnemyMissile";
	}

	//enemy destroy methods
	public void DestroyEnemy(){
		
		//find GamePlayController script
		GameObject gamPlayGO = GameObject.Find("GamePlay");
		// Needs an object named "GamePlay" that carries GamePlayController. The lookup happens on
		// every kill.
		GamePlayController gamePlayControllerScriptTemp = gamPlayGO.GetComponent(typeof(GamePlayController)) as GamePlayController;
		
		//explosion call
		gamePlayControllerScriptTemp.PlayExplosion();
		
		//destroy effect
		Instantiate(Resources.Load("enemyDestoy") as GameObject, 
		            new Vector3(transform.position.x,transform.position.y , transform.position.z - 1), 
		            transform.rotation);
		
		//user destroyed enemy variable ++1
		gamePlayPropertiesScript.changeUserDestroyedEnemy(1);
		
		//user destroyed enemy variable with the weapon that hit last ++1
		if(lastHitWeapon == "Bullet")
			gamePlayPropertiesScript.changeUserDestroyedEnemyWithMachineGun(1);
		else if(lastHitWeapon == "Missile")
			gamePlayPropertiesScript.changeUserDestroyedEnemyWithMissile(1);
		else if(lastHitWeapon == "GuidedMissile")
			gamePlayPropertiesScript.changeUserDestroyedEnemyWithGuidedMissile(1);
		
		//score calculations
		gamePlayPropertiesScript.changeUserScore(enemyPoint);
		
		//create the box, then destroy the enemy plane; current instance
		BoxCreator boxCreatorScriptTemp = GetComponent(typeof(BoxCreator)) as BoxCreator;
		// Needs a BoxCreator on this object. The box is created before the plane is removed.
		boxCreatorScriptTemp.createBox();
		// Destroy only takes effect at the end of the frame. This flag keeps Update from starting
		// a second kill, with a second score and box, while the object still exists.
		createBox = true;
		Destroy(this.gameObject);
	}
	
	//collision
	void OnTriggerEnter(Collider myCollision){
		
		//if bullet hits
		if(myCollision.gameObject.tag == "Bullet")
		{
			//find machine gun bullet object
			MachineGunMove machineGunMoveScriptTemp = myCollision.GetComponent(typeof(MachineGunMove)) as MachineGunMove;
			
			//enemy armor calculation
			enemyArmor -= (int)machineGunMoveScriptTemp.getWeaponDamage();
			
			//destroy the bullet
			Destroy(myCollision.gameObject);
			
			//bullet hit target ++1
			gamePlayPropertiesScript.changeBulletHitTarget(1);
			lastHitWeapon = "Bullet";
			
			//move the enemy in a different way to prevent racketear
			EscapeWeaponEnemyMove escapeWeaponEnemyMoveTemp = GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
			// Only the escaping move types react to a hit. Random and kamikaze planes keep their
			// course.
			if(escapeWeaponEnemyMoveTemp != null)
			{
				escapeWeaponEnemyMoveTemp.setEscapeNow(true);
			}
			
			//move the enemy in a different way to prevent racketear when movement method is EscapeWeaponAndKamikazeEnemyMove
			EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndKamikazeEnemyMoveTemp = GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
			if(escapeWeaponAndKamikazeEnemyMoveTemp != null)		
			{
				escapeWeaponAndKamikazeEnemyMoveTemp.setEscapeNow(true);
			}
		}
		//if missile hits
		else if(myCollision.gameObject.tag == "Missile")
		{
			//destroy effect
			GameObject destoryEffect = Instantiate(Resources.Load("enemyDestoy") as GameObject, 
			                                       new Vector3(transform.position.x,
			                                                   transform.position.y , 
			                                                   transform.position.z - 1), 
			                                       transform.rotation) as GameObject;
			
			//rate of the effect
			destoryEffect.transform.localScale = new Vector3(0.2f, 0.2f , 0.2f);
			
			//rocket move script reference
			MissileMove missileMoveScriptTemp = myCollision.GetComponent(typeof(MissileMove)) as MissileMove;
			
			//destroy the rocket
			Destroy(myCollision.gameObject);
			
			//enemy armor calculation
			if(missileMoveScriptTemp)
			{
				//enemy armor calculation
				enemyArmor -= (int)missileMoveScriptTemp.getWeaponDamage();
			}
			
			//missile hit target ++1
			gamePlayPropertiesScript.changeMissileHitTarget(1);
			lastHitWeapon = "Missile";
			
			//move the enemy in a different way to prevent racketear
			EscapeWeaponEnemyMove escapeWeaponEnemyMoveTemp = GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
			if(escapeWeaponEnemyMoveTemp != null)
			{
				escapeWeaponEnemyMoveTemp.setEscapeNow(true);
			}
			
			//move the enemy in a different way to prevent racketear when movement method is EscapeWeaponAndKamikazeEnemyMove
			EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndKamikazeEnemyMoveTemp = GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
			if(escapeWeaponAndKamikazeEnemyMoveTemp != null)		
			{
				escapeWeaponAndKamikazeEnemyMoveTemp.setEscapeNow(true);
			}
		}
		//if guided missile hits
		else if(myCollision.gameObject.tag == "GuidedMissile")
		{
			//destroy effect
			GameObject destoryEffect = Instantiate(Resources.Load("enemyDestoy") as GameObject,
			                                       new Vector3(transform.position.x, transform.position.y, transform.position.z - 1),
			                                       transform.rotation) as GameObject;
			
			//rate of the effect
			destoryEffect.transform.localScale = new Vector3(0.2f, 0.2f ,0.2f);
			
			//rocket move script reference
			GuidedMissileMove guidedMissileMoveScriptTemp = myCollision.GetComponent(typeof(GuidedMissileMove)) as GuidedMissileMove;
			
			//destroy the rocket
			Destroy(myCollision.gameObject);
			
			//enemy armor calculation
			if(guidedMissileMoveScriptTemp)
			{
				// getWeaponDamage is applied here without an int cast, unlike the bullet and
				// missile branches.
				enemyArmor -= guidedMissileMoveScriptTemp.getWeaponDamage();
				
				//missile hit target ++1, only for a launched missile, not one still on the plane's wing
				gamePlayPropertiesScript.changeGuidedMissileHitTarget(1);
				lastHitWeapon = "GuidedMissile";
			}
			
			//move the enemy in a different way to prevent racketear
			EscapeWeaponEnemyMove escapeWeaponEnemyMoveTemp = GetComponent(typeof(EscapeWeaponEnemyMove)) as EscapeWeaponEnemyMove;
			if(escapeWeaponEnemyMoveTemp != null)
			{
				escapeWeaponEnemyMoveTemp.setEscapeNow(true);
			}
			
			//move the enemy in a different way to prevent racketear when movement method is EscapeWeaponAndKamikazeEnemyMove
			EscapeWeaponAndKamikazeEnemyMove escapeWeaponAndKamikazeEnemyMoveTemp = GetComponent(typeof(EscapeWeaponAndKamikazeEnemyMove)) as EscapeWeaponAndKamikazeEnemyMove;
			if(escapeWeaponAndKamikazeEnemyMoveTemp != null)		
			{
				escapeWeaponAndKamikazeEnemyMoveTemp.setEscapeNow(true);
			}
		}
		//when enemy escape from user plane
		else if(myCollision.gameObject.tag == "BackCounter")
		{
			//missed plane count ++1
			gameModeControllerScript.changeMissedPlaneCount(1);
			// An escape counts as a missed plane only. No score is given and no box is dropped.
			Destroy(this.gameObject);
		}
	}

	//clean ups
	void OnDestroy(){
		
		//remove each bullet, missile prefab from its memory
		bullet = null;
		// Clears the prefab references when this object goes away.
		missile = null;
	}
}
