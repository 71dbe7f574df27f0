/*
 * Drives the player's plane each frame. It moves the plane forward along z and steers it sideways,
 * from filtered accelerometer input on mobile platforms or from the Horizontal axis elsewhere,
 * while pinning its height. It also shows or hides an attached invulnerability sphere, spawns
 * missiles under the wings on request, and randomly turns wing smoke on and off. Other scripts set
 * the prepare flags and call the fire methods: Update builds a missile into an empty slot, the
 * ready getters report it, and the fire methods release it and empty the slot again. Trigger
 * collisions change health, money, ammo, play time and lives through the shared game controllers
 * found in Start, and most objects touched are then destroyed.
 */
using UnityEngine;

public class UserPlaneController : MonoBehaviour {
	
	/// <summary>
	/// Spawn height captured in Start; each steering branch in Update writes it back into y, so the
	/// plane keeps that height while moving sideways.
	/// </summary>
	private float originalY;
	/// <summary>
	/// Spawn rotation captured in Start; only the keyboard left-steer branch restores it.
	/// </summary>
	private Quaternion originalRotation;
	public GameObject bullet;
	
	private Buttons buttonsScript;
	private GameModeController gameModeControllerScript;
	private GamePlayController gamePlayControllerScript;
	private GamePlayProperties gamePlayPropertiesScript;
	/// <summary>
	/// Holds the plane's own GamePlayPlaneProperties; its missile feature gates missile spawning
	/// and wing smoke, and its plane ID picks the wing offsets.
	/// </summary>
	private GamePlayPlaneProperties selectedPlanePropertiesScript;
	
	// Copy From Sample Code:
	// For filtering Input.acceleration - x axis.
	private float AccelerometerUpdateInterval = 1.0f / 60.0f;
	// The greater the value of LowPassKernelWidthInSeconds, the slower the
	// filtered value will converge towards current input sample (and vice versa).
	private float LowPassKernelWidthInSeconds = 1.0f;
	/// <summary>
	/// Shared running value of both filter methods; on mobile it is overwritten with the raw x
	/// acceleration every frame after filtering.
	/// </summary>
	private float lowPassValue = 0.05f;
	/// <summary>
	/// Lerp weight for the filters, set in Start to (1/60) / 1, about 0.0167, so each filter call
	/// moves lowPassValue about 1.7% of the way toward the new sample.
	/// </summary>
	private float LowPassFilterFactor;


	// MISSILE VALUES FOR READY LAUNCHERS:
	//********-START-********//
	//Missiles:
	public GameObject missile;
	/// <summary>
	/// While a prepare flag is true and its slot is empty, Update spawns a missile into that slot;
	/// the matching ready flag turns true once it exists and false when it is fired.
	/// </summary>
	private bool prepareLeftMissile = false;
	private bool leftMissileReady = false;
	private bool prepareRightMissile = false;
	private bool rightMissileReady = false;

	/// <summary>
	/// Missiles parented under the wings before firing; null means the slot is empty and may be
	/// refilled.
	/// </summary>
	private GameObject leftMissileGO = null;
	private GameObject rightMissileGO = null;
	
	//Guided Missile:
	public GameObject guidedMissile;
	private bool prepareLeftGuidedMissile = false;
	private bool leftGuidedMissileReady = false;
	private bool prepareRightGuidedMissile = false;
	private bool rightGuidedMissileReady = false;
	
	private bool guidedMissileReady = false;
	
	private GameObject leftGuidedMissileGO = null;
	private  GameObject rightGuidedMissileGO = null;
	//********-END-********//

	
	private ObjectsAndLists objectListsScript;
	private UserSelections userSelectionsScript;
	
	//smoke from wings values
	private int engineSmokeRandom;
	/// <summary>
	/// Length in seconds of the current smoke period, counted down only while engineSmoke is true.
	/// </summary>
	private float engineSmokeRandomTime;
	/// <summary>
	/// Seconds left before the next smoke roll, counted down only while engineSmoke is false. Start
	/// sets it with integer Random.Range, which excludes the maximum, so the first roll comes 20 to
	/// 79 seconds in.
	/// </summary>
	private float engineSmokeTimer;
	private bool engineSmoke = false;
	
	//Audio Clips
	public AudioClip addCoinBullionBoxAudio;
	public AudioClip destroyAllBoxAudio;
	public AudioClip otherBoxAudio;
	public AudioClip ammoBoxAudio;
	public AudioClip bulletHitAudio;
	
	
	//------Get-Set-Methods-for-Missiles------//
	public void setPrepareLeftMissile (bool prepareLeftMissile) { this.prepareLeftMissile = prepareLeftMissile;}
	/// <summary>
	/// Other scripts set the prepare flags and poll the ready getters; the flags only take effect
	/// when the selected plane has the missile feature.
	/// </summary>
	public bool getLeftMissileReady() { return leftMissileReady;}
	
	public void setPrepareRightMissile (bool prepareRightMissile) { this.prepareRightMissile = prepareRightMissile;}
	public bool getRightMissileReady() { return rightMissileReady;}
	
	public GameObject getLeftMissileGO() { return leftMissileGO;}
	public GameObject getRightMissileGO() { return rightMissileGO;}
	//------Get-Set-Methods-for-Guided-Missiles-----//
	public void setPrepareLeftGuidedMissile(bool prepareLeftGuidedMissile) { this.prepareLeftGuidedMissile = prepareLeftGuidedMissile;}
	public bool getLeftGuidedMissileReady() { return leftGuidedMissileReady;}
			
	public void setPrepareRightGuidedMissile(bool prepareRightGuidedMissile) {this.prepareRightGuidedMissile = prepareRightGuidedMissile;}
	public bool getRightGuidedMissileReady() { return rightGuidedMissileReady;}
	
	public void setGuidedMissileReady(bool guidedMissileReady) { this.guidedMissileReady = guidedMissileReady;}
	
	public GameObject getLeftGuidedMissileGO() { return leftGuidedMissileGO;}
	public GameObject getRightGuidedMissileGO() {return rightGuidedMissileGO;}
	
	public Vector3 getUserPlanePosition()
	{
		return this.transform.position;
	}
	
	#region State
	// Use this for initialization
	void Start () {
		
		
		// Copy From Sample Code:
		// setting the LowPassFilterFactor
		LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds; // tweakable
		

		//UserPlane original values are taken;
		originalY = transform.position.y;
		// Height and rotation are read before any movement so later frames can return to them.
		originalRotation = transform.rotation;
		
		//Player plane selection is accessed.
		GamePlayPlaneProperties tempGamePlayPlaneProperties = GetComponent(typeof(GamePlayPlaneProperties)) as GamePlayPlaneProperties;
		//User Plane bullets
		bullet = Resources.Load("Bullet") as GameObject;
		
		//Required script components and objects are initialized.
		GameObject buttonAndLabel = GameObject.Find("ButtonAndLabel");
		// These lookups expect the named objects to exist in the scene; if Find returns null, the
		// following GetComponent call throws.
		buttonsScript = buttonAndLabel.GetComponent(typeof(Buttons)) as Buttons;
		GameObject gamePlay = GameObject.Find("GamePlay");
		gameModeControllerScript = gamePlay.GetComponent(typeof(GameModeController)) as GameModeController;
		gamePlayControllerScript = gamePlay.GetComponent(typeof(GamePlayController)) as GamePlayController;
		GameObject gamePlayProperties = GameObject.Find ("GamePlayProperties");
		gamePlayPropertiesScript = gamePlayProperties.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;
		//Scripts That Control Player and Enemy Lists
		GameObject userSelection = GameObject.Find("UserSelection");
		objectListsScript = userSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		userSelectionsScript = userSelection.GetComponent(typeof(UserSelections)) as UserSelections;
		
		// Same component as the temporary read above, which is used only to decide whether missile
		// prefabs are loaded.
		selectedPlanePropertiesScript = GetComponent(typeof(GamePlayPlaneProperties)) as GamePlayPlaneProperties;
		
		//Missile models are loaded.
		if(tempGamePlayPlaneProperties.getMissileFeature())
		{
			// Resource names are built from the equipped item id, so an id of 2 loads the resource
			// named missile2. Without the missile feature these prefab fields keep their Inspector
			// values.
			missile = Resources.Load("missile"+userSelectionsScript.getEquippedMissile()) as GameObject;
			guidedMissile = Resources.Load("guidedMissile"+userSelectionsScript.getEquippedGuidedMissile()) as GameObject;
		}
		
		//Firstly make the player invulnerable
		gamePlayControllerScript.setInvulnerabilityActive(true);
		// The plane starts with three seconds of invulnerability, which also makes Update show the
		// shield sphere.
		gamePlayControllerScript.setInvulnerableTime(3.0f);
		
		//Smoke from wings initial values
		engineSmokeTimer = Random.Range(20,80);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Re-resolved whenever null, so these two references recover if the objects appear only
		// after Start.
		if(buttonsScript==null)
		{
			GameObject buttonAndLabel = GameObject.Find("ButtonAndLabel");
			buttonsScript = buttonAndLabel.GetComponent(typeof(Buttons)) as Buttons;
		}
		
		if(gamePlayPropertiesScript==null)
		{
			GameObject gamePlayProperties = GameObject.Find ("GamePlayProperties");
			gamePlayPropertiesScript = gamePlayProperties.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;
		}
		
		//if the game is not paused, user plane conttroller works.
		if(!objectListsScript.getGamePaused())
		{
			// While paused the plane does not move, but the shield, missile and smoke logic below
			// still runs.
			Vector3 currentPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
			// Forward motion is 65 units per second scaled by frame time, plus getUserPlaneSpeed
			// added unscaled once per frame. At 60 fps that is about 1.08 units per frame plus the
			// speed value.
			currentPosition.z = currentPosition.z + 65.0f*Time.deltaTime + objectListsScript.getUserPlaneSpeed();
			this.transform.position = new Vector3(currentPosition.x,currentPosition.y,currentPosition.z);
			
			//For mobile devices, device senses are used,
			//otherwise arrows keys are used for testing purpose.
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.BB10Player)
			{
				
				// Both filter calls read and write the shared lowPassValue, so the second call
				// starts from the result of the first. The next statement then overwrites it with the raw x
				// acceleration, which becomes the starting point for the next frame's filtering.
				float val = LowPassFilterAccelerometerX();
				LowPassFilterAccelerometerY();
				
				lowPassValue = Input.acceleration.x;
				
				// Four bands around zero: beyond ±0.008 the plane moves 0.15 × val × steering,
				// between ±0.001 and ±0.008 it moves 0.05 × val × steering, and within ±0.001
				// nothing changes. Example: val 0.02 with steering 10 moves x by 0.03 and banks
				// 0.4 degrees.
				if(val > 0.008)
			    {
			    	Vector3 newPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
			    		
			    	newPosition.x += 0.15f*val*gamePlayControllerScript.getUserSteering();
			    	// The clamp keeps x within the symmetric side border from ObjectsAndLists; a
			    	// border of 10 holds x in -10 to 10.
			    	newPosition.x = Mathf.Clamp(newPosition.x,-(objectListsScript.getGamePlaySideBorder()),objectListsScript.getGamePlaySideBorder());
			    		
			    	newPosition.y = originalY;
			    		
			    	this.transform.position = new Vector3(newPosition.x,newPosition.y,newPosition.z);
								
			    	// Bank angle about x is twice val times steering, with a fixed 90-degree yaw.
			    	this.transform.rotation = Quaternion.Euler(2*val*gamePlayControllerScript.getUserSteering(),90,0);
			    }
				else if(val > 0.001)
				{
						Vector3 newPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
			    		
			    		newPosition.x += 0.05f*val*gamePlayControllerScript.getUserSteering();
			    		newPosition.x = Mathf.Clamp(newPosition.x,-(objectListsScript.getGamePlaySideBorder()),objectListsScript.getGamePlaySideBorder());
			    		
			    		newPosition.y = originalY;
			    		
			    		this.transform.position = new Vector3(newPosition.x,newPosition.y,newPosition.z);
			    		
						// The int cast truncates val toward zero; val is below 0.008 here, so the
						// bank term is 0 and the rotation becomes (0, 90, 0).
						this.transform.rotation = Quaternion.Euler((int)val*gamePlayControllerScript.getUserSteering(),90,0);
				}
				else if(val < -0.008)
				{
					Vector3 newPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
			    		
			    	newPosition.x += 0.15f*val*gamePlayControllerScript.getUserSteering();
			    	newPosition.x = Mathf.Clamp(newPosition.x,-(objectListsScript.getGamePlaySideBorder()),objectListsScript.getGamePlaySideBorder());
			    		
			    	newPosition.y = originalY;
			    		
			    	this.transform.position = new Vector3(newPosition.x,newPosition.y,newPosition.z);
			    		
					
					this.transform.rotation = Quaternion.Euler(2*val*gamePlayControllerScript.getUserSteering(),90,0);
		
				}
				else if(val < -0.001)
				{
					Vector3 newPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
					
					newPosition.x += 0.05f*val*gamePlayControllerScript.getUserSteering();
					newPosition.x = Mathf.Clamp(newPosition.x,-(objectListsScript.getGamePlaySideBorder()),objectListsScript.getGamePlaySideBorder());
					
					newPosition.y = originalY;
					
					this.transform.position = new Vector3(newPosition.x,newPosition.y,newPosition.z);
					                              
					// Same truncation as the positive weak band, giving a level rotation.
					this.transform.rotation = Quaternion.Euler((int)val*gamePlayControllerScript.getUserSteering(),90,0);
				}
				
			}
    		else
    		{			
				// The keyboard path shifts x by exactly one unit each frame the axis is non-zero,
				// then clamps it to the side border.
				if(Input.GetAxis("Horizontal")>0)
				{
					Vector3 newPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
					newPosition.x++;
					newPosition.x = Mathf.Clamp(newPosition.x,-(objectListsScript.getGamePlaySideBorder()),objectListsScript.getGamePlaySideBorder());
					
					newPosition.y = originalY;
					
					this.transform.position = new Vector3(newPosition.x,newPosition.y,newPosition.z);
				}
				else if(Input.GetAxis("Horizontal")<0)
				{
					Vector3 newPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
					newPosition.x--;
					newPosition.x = Mathf.Clamp(newPosition.x,-(objectListsScript.getGamePlaySideBorder()),objectListsScript.getGamePlaySideBorder());
					
					newPosition.y = originalY;
					
					this.transform.position = new Vector3(newPosition.x,newPosition.y,newPosition.z);
					                              
					// The rotation captured in Start is restored only in this branch.
					this.transform.rotation = originalRotation;
				}
				else
	            {
					// With no keyboard input only the height is reset.
					Vector3 newPosition = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
					
					
					newPosition.y = originalY;
					
					this.transform.position = new Vector3(newPosition.x,newPosition.y,newPosition.z);
	            }
    		}
		}
		
		
		
		
		
		//Player transparancy when has an invulnerability shield is made as TRUE
		if(gamePlayControllerScript.getInvulnerabilityActive())
		{
			// FindGameObjectWithTag returns a single object. It is toggled only when its parent is
			// this plane, so a tagged sphere on another object is left alone.
			GameObject userPlaneInvulnerableSphere = GameObject.FindGameObjectWithTag("InvulnerabilitySphere");
			if(userPlaneInvulnerableSphere != null && userPlaneInvulnerableSphere.transform.parent==gameObject.transform)
			{
				userPlaneInvulnerableSphere.renderer.enabled=true;
			}
		}
		//Player transparancy when has an invulnerability shield is made as False
		else
		{
			GameObject userPlaneInvulnerableSphere = GameObject.FindGameObjectWithTag("InvulnerabilitySphere");
			if(userPlaneInvulnerableSphere != null && userPlaneInvulnerableSphere.transform.parent==gameObject.transform)
			{
				userPlaneInvulnerableSphere.renderer.enabled=false;
			}
		}
		
		//User Plane Missile And Guided Missile Operations
		if(selectedPlanePropertiesScript.getMissileFeature())
		{
			
			//Left Missile Creation
			if(prepareLeftMissile && !leftMissileGO)
			{
				// Unity's object truth test treats a destroyed missile as missing, so a slot
				// refills on the next frame as long as its prepare flag stays set.
				InstantiateMissile("left");
			}		
			
			//Right Missile Creation
			if(prepareRightMissile && !rightMissileGO)
			{
				InstantiateMissile("right");
			}
			
			//Left Guided Missile Creation
			if(prepareLeftGuidedMissile && !leftGuidedMissileGO)
			{
				InstantiateGuidedMissile("left");
			}
			
			//Right Guided Missile Creation
			if(prepareRightGuidedMissile && !rightGuidedMissileGO)
			{
				InstantiateGuidedMissile("right");
			}
		
			//Smoke from wings randomization START
			if(engineSmokeTimer>0 && !engineSmoke)
			{
				// Idle phase: the wait timer runs down only while no smoke is showing.
				engineSmokeTimer -= Time.deltaTime;
			}
			else if(!engineSmoke)
			{
				// When the wait ends, a roll of 1 to 99 below 30 (29 of 99 values) starts smoke
				// for 10 to 29 seconds and shows every WingSmoke renderer. Otherwise the renderers
				// are hidden and the next roll comes 30 to 59 seconds later.
				engineSmokeTimer = 0;
				engineSmokeRandom = Random.Range(1,100);
				if(engineSmokeRandom < 30)
				{
					engineSmokeRandomTime = Random.Range(10,30);
					engineSmoke = true;
					GameObject[] smokeGO  = GameObject.FindGameObjectsWithTag("WingSmoke");
					foreach(GameObject smoke in smokeGO)
					{
						smoke.particleSystem.renderer.enabled = true;
					}
				}
				else
				{
					engineSmokeTimer = Random.Range(30,60);
					GameObject[] smokeGO  = GameObject.FindGameObjectsWithTag("WingSmoke");
					foreach(GameObject smoke in smokeGO)
					{
						smoke.particleSystem.renderer.enabled = false;
					}
					engineSmoke = false;
				}
			}
			
			// When a smoke period ends, only the idle timer restarts, at 40 to 79 seconds. The
			// renderers stay as they are until a later roll fails and hides them.
			if(engineSmokeRandomTime>0 && engineSmoke)
			{
				engineSmokeRandomTime -= Time.deltaTime;
			}
			else if(engineSmoke)
			{
				engineSmokeRandomTime = 0;
				engineSmoke = false;
				engineSmokeTimer = Random.Range(40,80);
			}	
			//Smoke from wings randomization END
			
		}
	}
	#endregion State
	
	//This function instantiates  two bullets for each position to the cannon.
	public void MachineGunFire()
	{
		// Two bullets spawn 0.3 units either side of the plane's x, 0.3 units above it and 5 units
		// ahead in z, each rotated 90 degrees about x.
		Instantiate(bullet,new Vector3(transform.position.x+0.3f,transform.position.y+0.3f,transform.position.z+5), Quaternion.Euler(90,0,0));
		Instantiate(bullet,new Vector3(transform.position.x-0.3f,transform.position.y+0.3f,transform.position.z+5), Quaternion.Euler(90,0,0));
	}
	
	/// <summary>
	/// Any value other than "left" fires the right slot, and an empty slot makes the call do
	/// nothing. Firing detaches the missile so it no longer follows the plane, adds MissileMove by
	/// name to drive it, and empties the slot so Update can spawn a replacement.
	/// </summary>
	public void MissileFire(string missilePosition)
	{
		if(missilePosition == "left")
		{
			if(leftMissileGO)
			{
				leftMissileGO.transform.parent = null;
				leftMissileGO.AddComponent("MissileMove");
				leftMissileReady = false;
				leftMissileGO = null;
			}
		}
		else
		{
			if(rightMissileGO)
			{
				rightMissileGO.transform.parent = null;
				rightMissileGO.AddComponent("MissileMove");
				rightMissileReady = false;
				rightMissileGO = null;
			}
		}
	}
	
	/// <summary>
	/// Same release sequence as MissileFire, but using the guided slots and the GuidedMissileMove
	/// component.
	/// </summary>
	public void GuidedMissileFire(string guidedMissilePosition)
	{
		if(guidedMissilePosition == "left")
		{
			if(leftGuidedMissileGO)
			{
				leftGuidedMissileGO.transform.parent = null;
				leftGuidedMissileGO.AddComponent("GuidedMissileMove");
				leftGuidedMissileReady = false;
				leftGuidedMissileGO = null;
			}
		}
		else
		{
			if(rightGuidedMissileGO)
			{
				rightGuidedMissileGO.transform.parent = null;
				rightGuidedMissileGO.AddComponent("GuidedMissileMove");
				rightGuidedMissileReady = false;
				rightGuidedMissileGO = null;
			}
		}
	}

	//All user plane collisions are handled in this function.
	void OnTriggerEnter (Collider myCollision)
	{
		GameObject tempGameObject = myCollision.gameObject;

		//When there is a collision between Enemy Plane and UserPlane, health is decreased and the enemy plane is destroyed.
		if(myCollision.gameObject.tag == "EnemyPlane")
		{
			if(!gamePlayControllerScript.getInvulnerabilityActive())
			{
				if(SystemInfo.supportsVibration)
				{
					Handheld.Vibrate();
				}
				// Ramming an enemy plane while not invulnerable vibrates the device where
				// supported, spawns the destruction effect and costs 25 health.
				Instantiate(Resources.Load("enemyDestoy") as GameObject,transform.position,transform.rotation);
				gamePlayControllerScript.changeUserPlaneHealth(-25);
				// A restart is requested only once health drops below zero: from 25, one hit
				// leaves 0 and no restart, and the next hit leaves -25 and triggers one.
				if(gamePlayControllerScript.getUserPlaneHealth()<0)
				{
					gamePlayControllerScript.setRestartUserPlane(true);
				}
			}
		}
		//Collisions with gift boxes are handled here.
		else if(myCollision.gameObject.tag == "AddCashBox" || myCollision.gameObject.tag == "AddBullionBox")
		{
			audio.PlayOneShot(addCoinBullionBoxAudio);
			// Each gift box's amount comes from its own GiftBoxController component, which the
			// code expects to be present on these tagged boxes.
			GiftBoxController myScriptCash = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			gamePlayPropertiesScript.changeUserEarnedMoney(myScriptCash.getGiftAmount());
		}
		else if(myCollision.gameObject.tag == "AddHealthBox")
		{
			audio.PlayOneShot(otherBoxAudio);
			// No amount is passed here, so the health box's effect is decided inside
			// GamePlayController rather than by the box.
			gamePlayControllerScript.setUserPlaneHealth();
		}
		else if(myCollision.gameObject.tag == "AddSecondsBox")
		{
			audio.PlayOneShot(otherBoxAudio);
			GiftBoxController myScriptSeconds = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			gameModeControllerScript.changePlaySeconds(myScriptSeconds.getGiftAmount());
		}
		else if(myCollision.gameObject.tag == "AddLifeBox")
		{
			audio.PlayOneShot(otherBoxAudio);
			GiftBoxController myScriptLife = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			gameModeControllerScript.changeTotalLife(myScriptLife.getGiftAmount());
		}
		else if(myCollision.gameObject.tag == "CashMagnetBox")
		{
			audio.PlayOneShot(otherBoxAudio);
			GiftBoxController myScript = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			// The gift amount becomes the magnet duration before the magnet is switched on.
			gamePlayControllerScript.setCashMagnetTime(myScript.getGiftAmount());
			gamePlayControllerScript.setCashMagmetActive(true);
		}
		else if(myCollision.gameObject.tag == "AddMachineGunAmmoBox")
		{
			
			audio.PlayOneShot(ammoBoxAudio);
			GiftBoxController myScript = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			gamePlayControllerScript.changeUserMachineGunAmmo(myScript.getGiftAmount());
		}
		else if(myCollision.gameObject.tag == "AddMissileAmmoBox")
		{
			audio.PlayOneShot(ammoBoxAudio);
			GiftBoxController myScript = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			gamePlayControllerScript.changeUserMissileAmmo(myScript.getGiftAmount());
		}
		else if(myCollision.gameObject.tag == "AddGuidedMissileAmmoBox")
		{
			audio.PlayOneShot(ammoBoxAudio);
			GiftBoxController myScript = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			gamePlayControllerScript.changeUserGuidedMissileAmmo(myScript.getGiftAmount());
		}
		else if(myCollision.gameObject.tag == "InvulnerabilityBox")
		{
			audio.PlayOneShot(otherBoxAudio);
			GiftBoxController myScript = tempGameObject.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
			gamePlayControllerScript.setInvulnerabilityActive(true);
			gamePlayControllerScript.setInvulnerableTime(myScript.getGiftAmount());
		}
		else if(myCollision.gameObject.tag == "DestroyAllBox")
		{
			audio.PlayOneShot(destroyAllBoxAudio);
			
			// Every enemy plane is removed through its own DestroyEnemy method, and then the cash
			// magnet is turned on with a duration of 2. Inside the loop, the variable named
			// gameObject hides this component's gameObject property.
			GameObject[] objects  = GameObject.FindGameObjectsWithTag("EnemyPlane");
			foreach(GameObject gameObject in objects)
			{
				EnemyPlaneController myScript = gameObject.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController;
				myScript.DestroyEnemy();
			}
			gamePlayControllerScript.setCashMagnetTime(2);
			gamePlayControllerScript.setCashMagmetActive(true);
		}
		
		//Collisions With Enemy Bullet and Enemy Missile is handled here.
		else if(myCollision.gameObject.tag == "EnemyBullet")
		{
			if(!gamePlayControllerScript.getInvulnerabilityActive())
			{
				// Volume is lowered to 0.05 only around this one-shot call and then restored, so
				// the source keeps its setting for other sounds.
				float vol = audio.volume;
				audio.volume = 0.05f;
				audio.PlayOneShot(bulletHitAudio);
				gamePlayControllerScript.changeUserPlaneHealth(-5);
				audio.volume = vol;
			}
		}
		else if(myCollision.gameObject.tag == "EnemyMissile")
		{
			if(!gamePlayControllerScript.getInvulnerabilityActive())
			{
				// Enemy missiles cost 15 health and enemy bullets 5, and neither path requests a
				// restart here.
				gamePlayControllerScript.changeUserPlaneHealth(-15);
			}
		}
		
		//If what ever collided with the user plane is not a missile,
		//collided object is destroyed.
		if(myCollision.gameObject.tag != "Missile" && myCollision.gameObject.tag != "GuidedMissile" && myCollision.gameObject.tag != "Bullet" && myCollision.gameObject.tag != "BackCounter")
		{
			// Runs after whichever branch matched. Anything not tagged Missile, GuidedMissile,
			// Bullet or BackCounter is destroyed, including collected boxes and enemy planes or
			// shots that hit during invulnerability.
			Destroy(myCollision.gameObject);
		}
	}
	
	// Copy From Sample Code:
	private float LowPassFilterAccelerometerX()
	{
				// Eases the shared value toward the current x acceleration and returns it.
				// Example: starting from 0 with an acceleration of 0.3, the result is about 0.005,
				// which falls in the weak steering band.
				lowPassValue = Mathf.Lerp(lowPassValue, Input.acceleration.x, LowPassFilterFactor);
				return lowPassValue;
	}
	
	private float LowPassFilterAccelerometerY()
	{
				// Eases the same shared value toward the sum of the unbiased gyro x rate and the
				// gyro y rate; Update ignores the value returned.
				lowPassValue = Mathf.Lerp(lowPassValue, Input.gyro.rotationRateUnbiased.x + Input.gyro.rotationRate.y, LowPassFilterFactor);
				return lowPassValue;
	}
	
	/// <summary>
	/// Picks wing offsets by plane ID (2 to 5, with one default for every other ID), mirrored in
	/// local z between left and right. The missile is parented to the plane and its ready flag
	/// turns true as soon as it exists.
	/// </summary>
	private void InstantiateMissile(string firedMissilePosition)
	{
		Vector3 leftWingMissilePosition;
		Vector3 rightWingMissilePosition;
		
		if(selectedPlanePropertiesScript.getPlaneID()==2)
		{
			leftWingMissilePosition = new Vector3(-1.2f,0,-3);
			rightWingMissilePosition = new Vector3(-1.2f,0,3);	
		}
		else if(selectedPlanePropertiesScript.getPlaneID()==3)
		{
			leftWingMissilePosition = new Vector3(1,0.2f,-2.5f);
			rightWingMissilePosition = new Vector3(1,0.2f,2.5f);
		}
		else if(selectedPlanePropertiesScript.getPlaneID()==4)
		{
			leftWingMissilePosition = new Vector3(-1.71f*1,-0.2f,-3.47f);
			rightWingMissilePosition = new Vector3(-1.71f,-0.2f,3.47f);
		}
		else if(selectedPlanePropertiesScript.getPlaneID()==5)
		{
			leftWingMissilePosition = new Vector3(0,0,-0.7f);
			rightWingMissilePosition = new Vector3(0,0,0.7f);
		}
		else
		{
			leftWingMissilePosition = new Vector3(0,0.13f,-1.2f);
			rightWingMissilePosition = new Vector3(0,0.13f,1.2f);
		}
		
		if(firedMissilePosition == "left")
		{
			leftMissileGO = Instantiate(missile,leftWingMissilePosition,Quaternion.Euler(0,0,0)) as GameObject;
			leftMissileGO.transform.parent = gameObject.transform;
			// The offset passed to Instantiate is reapplied as localPosition after parenting, so
			// it ends up relative to the plane rather than to the world origin.
			leftMissileGO.transform.localPosition = leftWingMissilePosition;
			leftMissileGO.transform.localRotation = Quaternion.Euler(0,0,0);
			
			if(leftMissileGO != null)
			{
				leftMissileReady = true;
			}
		}
	
		if(firedMissilePosition == "right")
		{
			rightMissileGO = Instantiate(missile,rightWingMissilePosition,Quaternion.Euler(0,0,0)) as GameObject;
			rightMissileGO.transform.parent = gameObject.transform;
			rightMissileGO.transform.localPosition = rightWingMissilePosition;
			rightMissileGO.transform.localRotation = Quaternion.Euler(0,0,0);
			
			if(rightMissileGO != null)
			{
				rightMissileReady = true;
			}
		}
	
	}

	
	/// <summary>
	/// Uses the same placement and parenting scheme as InstantiateMissile, with its own per-ID
	/// offsets for the guided prefab.
	/// </summary>
	private void InstantiateGuidedMissile(string firedGuidedMissilePosition)
	{
		Vector3 leftWingGuidedMissilePosition;
		Vector3 rightWingGuidedMissilePosition;
		
		if(selectedPlanePropertiesScript.getPlaneID()==2)
		{
			leftWingGuidedMissilePosition = new Vector3(-0.5f,0,-6.5f);
			rightWingGuidedMissilePosition = new Vector3(-0.5f,0,6.5f);	
		}
		else if(selectedPlanePropertiesScript.getPlaneID()==3)
		{
			leftWingGuidedMissilePosition = new Vector3(1,0.2f,-4.7f);
			rightWingGuidedMissilePosition = new Vector3(1,0.2f,4.7f);
		}
		else if(selectedPlanePropertiesScript.getPlaneID()==4)
		{
			leftWingGuidedMissilePosition = new Vector3(-1.18f*1,0.4f,-5.76f);
			rightWingGuidedMissilePosition = new Vector3(-1.18f,0.4f,5.76f);
		}
		else if(selectedPlanePropertiesScript.getPlaneID()==5)
		{
			leftWingGuidedMissilePosition = new Vector3(0.7f,-0.05f,-2.4f);
			rightWingGuidedMissilePosition = new Vector3(0.7f,-0.05f,2.4f);
		}
		else
		{
			leftWingGuidedMissilePosition = new Vector3(-0.02f,0.02f,-5.83f);
			rightWingGuidedMissilePosition = new Vector3(-0.02f,0.02f,5.83f);
		}
		
		if(firedGuidedMissilePosition == "left")
		{
			leftGuidedMissileGO = Instantiate(guidedMissile,leftWingGuidedMissilePosition,Quaternion.Euler(0,0,0)) as GameObject;
			leftGuidedMissileGO.transform.parent = gameObject.transform;
			leftGuidedMissileGO.transform.localPosition = leftWingGuidedMissilePosition;
			leftGuidedMissileGO.transform.localRotation = Quaternion.Euler(0,0,0);
			
			if(leftGuidedMissileGO != null)
			{
				leftGuidedMissileReady = true;
			}
		}
		
		if(firedGuidedMissilePosition == "right")
		{
			rightGuidedMissileGO = Instantiate(guidedMissile,rightWingGuidedMissilePosition,Quaternion.Euler(0,0,0)) as GameObject;
			rightGuidedMissileGO.transform.parent = gameObject.transform;
			rightGuidedMissileGO.transform.localPosition = rightWingGuidedMissilePosition;
			rightGuidedMissileGO.transform.localRotation = Quaternion.Euler(0,0,0);
			
			if(rightGuidedMissileGO)
			{
				rightGuidedMissileReady = true;
			}
		}
	}
	
	/// <summary>
	/// Drops the prefab references when the plane is destroyed.
	/// </summary>
	void OnDestroy()
	{
		bullet = null;
		missile = null;
		guidedMissile = null;
	}
}
