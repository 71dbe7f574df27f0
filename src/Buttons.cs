/*
 * Turns on-screen touches into shots from the player's plane. It handles guided missiles, paired
 * missiles and a machine gun that heats up and must cool, plus a guided-missile lock on an enemy
 * ahead. Start caches the scene scripts and lays out the button rectangles. Update reads touches,
 * spends ammo through the gameplay controller, advances per-frame reload timers and gun heat, then
 * updates or drops the lock; OnGUI draws buttons, ammo counts and a heat bar from the same fields.
 * Timing is counted in frames, not seconds, and nothing in Update runs while the game is paused.
 */
using UnityEngine;
using System.Collections.Generic;

public class Buttons : GamePlayUniversal {
	/*SCREEN VARIABLES*/
	private int screenWidth;
	private int screenHeight;
	/// <summary>
	/// Gates heat changes: it climbs to 3 and stops, heat only changes once it has reached 3, and
	/// each change resets it to 0, so heat moves at most once every three frames.
	/// </summary>
	private int frame;
	/** Below are the windows that control all buttons,weapons,hp,ap,user properties**/
	
	private int machineGunTemp;
	/// <summary>
	/// Heat limit, derived in Start from the equipped gun's fire range.
	/// </summary>
	private int machineGunRate;
	private int missileTimer;
	private int guidedMissileTimer;
	/// <summary>
	/// False after an overheat until the heat has cooled below zero.
	/// </summary>
	private bool machineGunReady;
	/// <summary>
	/// Fast cooling removes 2 steps per tick; slowMachineGunCool removes 1 and is used after an
	/// overheat.
	/// </summary>
	private bool machineGunCool;
	private bool slowMachineGunCool;
	/// <summary>
	/// Lets the heat-state branch in Update act once per heat step rather than on every frame of a
	/// held touch.
	/// </summary>
	private bool touchEnded;

	public GUITexture machineGunTempGUITexture; 
	private GUITexture instantiatedMachineGunTemp;
	/*CONTROL BUTTONS SIZES*/
	private Rect machineGunFireRect; 
	private Rect missileFireRect;
	private Rect guidedMissileFireRect;

	/// <summary>
	/// Read once in Start from the plane's properties; when false, neither missile kind can fire,
	/// lock or be drawn.
	/// </summary>
	private bool missileFeature;
	/*OTHER GAMEOBJECTS=======================*/
	private UserPlaneController userPlaneScript;
	private UserSelections userSelectionsScript;
	private ObjectsAndLists objectandListsScript;
	private GamePlayController gamePlayControllerScript;
	private ReadandWriteUserProperties writeUserPropScript;
	/*=========================================*/
	private Vector3 lockedEnemyScreenPosition = Vector3.zero;
	/// <summary>
	/// Each allows a single shot per touch: firing clears it and only the touch ending sets it
	/// again.
	/// </summary>
	private bool missileShoot = true;
	private bool guidedMissileShoot = true;
	
	/// <summary>
	/// Keeps the last locked enemy even after guidedMissileLocked turns false; only a new
	/// successful lock replaces it.
	/// </summary>
	private GameObject guidedMissileLockedTarget;
	private bool guidedMissileLocked;
	private int guidedMissileRange;

	private float maxTempWidth;
	/// <summary>
	/// Reload counters per launcher, raised by one per unpaused frame up to 45; a launcher fires
	/// only at exactly 45.
	/// </summary>
	private int leftMissileTimer;
	private int rightMissileTimer;

	private int leftGuidedMissileTimer;
	private int rightGuidedMissileTimer;
	
	/*SOUNDS*/
	public AudioClip missileShotAudio;
	public AudioClip machineGunShootAudio;
	public AudioClip guidedLockAudio;
	public AudioClip machineGunTempHighAudio;
	public AudioClip noAmmoAudio;

	private Rect machineGunTouchTest;
	private Rect missileTouchTest;
	private Rect guidedMissileTouchTest;
	
	private GUIStyle ammoLabelStyle;
	/// <summary>
	/// Make each warning sound play once per touch; they are reset when the touch ends.
	/// </summary>
	private bool tempHighSound;
	private bool noMachineGunSound;
	private bool noMissileSound;
	private bool noGuidedMissileSound;

	/// <summary>
	/// Reset to 0 in every Update, so the gun zone test only excludes touches at x of 0 or less.
	/// </summary>
	private float machineGunFireScreenSize;
	private Rect machineGunAmmoRect;

	#region Low Pass accelerometer
	/* SCRIPT IS NOT ACTIVE */
	/*Variables for Low Pass Filter*/
	private float LowPassFilterFactor;
	/// <summary>
	/// With these values the factor is (1/60)/1, so each filter call moves the stored value one
	/// sixtieth of the way toward the current reading.
	/// </summary>
	private float AccelerometerUpdateInterval = 1.0f / 60.0f;
	private float LowPassKernelWidthInSeconds = 1.0f;
	private float lowPassValue = 0.05f;
	#endregion


	/// <summary>
	/// Returns the stored target whether or not the lock is still active.
	/// </summary>
	public GameObject getGuidedMissileLockedTarget(){
		return guidedMissileLockedTarget;
	}

	void Start () {
		// Button geometry is fixed from the screen size at start. On a 1280x720 screen the machine
		// gun square sits at x≈1054, y=540 with side ≈142, the missile button is 70% of that, and
		// the guided button is full size, placed 172.8 pixels below the missile button's top.
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		machineGunTemp = 0;
		missileTimer = 0;

		leftMissileTimer = 0;
		rightMissileTimer = 0;

		machineGunReady = true;
		machineGunCool = false;
		touchEnded = false;
		
		guidedMissileLocked = false;


		// Start assumes a UserPlane-tagged object and objects named UserSelection, GamePlay and
		// ReadandWriteFromXML exist; none of the lookups is checked for null.
		GameObject user= GameObject.FindGameObjectWithTag("UserPlane");
		userPlaneScript = user.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
		GamePlayPlaneProperties pr = user.GetComponent(typeof(GamePlayPlaneProperties)) as GamePlayPlaneProperties;
		missileFeature = pr.getMissileFeature();

		GameObject userSelection =  GameObject.Find("UserSelection");
		userSelectionsScript = userSelection.GetComponent(typeof(UserSelections)) as UserSelections;
		objectandListsScript = userSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;

		// The int cast truncates: a fire range of 80 gives a limit of 50 steps, which at one step
		// per three frames is 150 frames of continuous fire.
		machineGunRate = (int)(objectandListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].getMachineGunFireRange()/1.6f);
		machineGunFireRect = new Rect(screenWidth*14f/17f, screenHeight*4.5f/6, screenWidth/9f, screenWidth/9f);
		missileFireRect = new Rect(screenWidth*3f/17f - machineGunFireRect.width*0.85f, screenHeight*2.5f/5, machineGunFireRect.width*0.7f,machineGunFireRect.height*0.7f);
		guidedMissileFireRect = new Rect(screenWidth*3f/17f-machineGunFireRect.width, missileFireRect.y+(screenHeight*1.2f/5),machineGunFireRect.width,machineGunFireRect.height);

		GameObject gp =  GameObject.Find ("GamePlay");
		gamePlayControllerScript = gp.GetComponent(typeof(GamePlayController)) as GamePlayController;

		GameObject readAndWrite =  GameObject.Find ("ReadandWriteFromXML");
		writeUserPropScript = readAndWrite.GetComponent(typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;

		ammoLabelStyle = MiddleCenterStyle;
		ammoLabelStyle.normal.textColor = Color.black;

		// The font grows from 5 until the seven-digit sample text reaches three quarters of the
		// box height or 80% of its width.
		machineGunAmmoRect = new Rect(screenWidth-machineGunFireRect.width*1.25f, machineGunFireRect.y-machineGunFireRect.height/6,machineGunFireRect.width, machineGunFireRect.height/4.6f);
		int fontSize = 5;
		ammoLabelStyle.fontSize = fontSize;
		while(ammoLabelStyle.CalcSize(new GUIContent("1000000")).y < machineGunAmmoRect.height*3/4 && ammoLabelStyle.CalcSize(new GUIContent("1000000")).x < machineGunAmmoRect.width*0.8f){
			fontSize++;
			ammoLabelStyle.fontSize = fontSize;
		}
	}
	
	void Update(){
		// The plane is looked up every frame; if none is found the old reference stays, and a
		// destroyed component compares equal to null, which sends control to the reset branch
		// below.
		GameObject usr =  GameObject.FindGameObjectWithTag ("UserPlane");
		if(usr!= null){
			userPlaneScript = usr.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
		}


		machineGunFireScreenSize = 0;
		if(!objectandListsScript.getGamePaused()){
			if(userPlaneScript != null){
				#region Firing Weapons
				/*PLANE SHOOT*/
				if(Input.touchCount >= 1){
					// Each touch goes to one zone: the guided button, else the left of the lower
					// screen for missiles, else the rest of the lower screen for the gun; continue
					// stops later zones. The button test flips y because touches count from the
					// bottom while GUI rectangles count from the top.
					foreach (Touch touch0 in Input.touches){
						/*Guided Missile Firing*/
						if(guidedMissileFireRect.Contains(new Vector2(touch0.position.x, screenHeight - touch0.position.y)) && missileFeature){
							if(gamePlayControllerScript.getUserGuidedMissileAmmo()<=0 && !noGuidedMissileSound){
								audio.PlayOneShot(noAmmoAudio);
								noGuidedMissileSound = true;
							}
							// With both launchers loaded this right-side test fails, because it
							// needs the left timer below 45, so the left fires first; its timer
							// restarts at 0 and the next touch fires the right, alternating sides.
							// guidedMissileShoot limits each touch to one missile.
							if(rightGuidedMissileTimer ==45 && touch0.phase == TouchPhase.Began && guidedMissileLocked && leftGuidedMissileTimer<45 
							   && userPlaneScript.getRightGuidedMissileGO()
							   && gamePlayControllerScript.getUserGuidedMissileAmmo()>0 && userPlaneScript != null
							   && guidedMissileShoot){
								rightGuidedMissileTimer = 0;
								userPlaneScript.GuidedMissileFire("right");
								audio.PlayOneShot(missileShotAudio);
								gamePlayControllerScript.changeUserGuidedMissileAmmo(-1);
								guidedMissileShoot = false;
							}
							if(leftGuidedMissileTimer ==45 && touch0.phase == TouchPhase.Began && guidedMissileLocked
							   && userPlaneScript.getLeftGuidedMissileGO() 
							   && gamePlayControllerScript.getUserGuidedMissileAmmo()>0 && userPlaneScript != null
							   && guidedMissileShoot){
								leftGuidedMissileTimer = 0;
								userPlaneScript.GuidedMissileFire("left");
								audio.PlayOneShot(missileShotAudio);
								gamePlayControllerScript.changeUserGuidedMissileAmmo(-1);
								guidedMissileShoot = false;
							}

							if(touch0.phase == TouchPhase.Ended){
								guidedMissileShoot = true;
								noGuidedMissileSound = false;
							}
						}
						else{
							/*Missile Firing*/
							if(touch0.position.y < screenHeight*19/24){
								// The missile zone uses raw touch y, so screenHeight*19/24 in
								// integer division keeps the top 5/24 of the screen out; x below
								// 6/14 of the width is the left side.
								if(touch0.position.x < screenWidth*6f/14f && missileFeature){
									if(gamePlayControllerScript.getUserMissileAmmo()<=0 && !noMissileSound){
										audio.PlayOneShot(noAmmoAudio);
										noMissileSound = true;
									}
									// Same alternation as the guided launchers: left first when
									// both are ready, then right.
									if(rightMissileTimer ==45 && touch0.phase == TouchPhase.Began && leftMissileTimer<45 
									   && gamePlayControllerScript.getUserMissileAmmo()>0 && userPlaneScript != null
									   && missileShoot && userPlaneScript.getRightMissileGO()){
										rightMissileTimer = 0;
										userPlaneScript.MissileFire("right");
										audio.PlayOneShot(missileShotAudio);
										gamePlayControllerScript.changeUserMissileAmmo(-1);
										missileShoot = false;
									}
									if(leftMissileTimer ==45 && touch0.phase == TouchPhase.Began 
									   && gamePlayControllerScript.getUserMissileAmmo()>0 && userPlaneScript != null
									   && missileShoot && userPlaneScript.getLeftMissileGO()){
										leftMissileTimer = 0;
										userPlaneScript.MissileFire("left");
										audio.PlayOneShot(missileShotAudio);
										gamePlayControllerScript.changeUserMissileAmmo(-1);
										missileShoot = false;
									}
									if(touch0.phase == TouchPhase.Ended){
										missileShoot = true;
										noMissileSound = false;
									}
									continue;
								}
							}
							/*Machine Gun Firing*/
							if(touch0.position.y < screenHeight*19/24){
								// Heat rises only when frame has reached 3; the shot itself needs
								// the touch still down and ammo above zero, and each shot costs 2
								// ammo.
								if(touch0.position.x > machineGunFireScreenSize  && machineGunReady ){
									if(frame >= 3  && machineGunTemp < machineGunRate) {
										machineGunCool = false;
										frame = 0;
										machineGunTemp++;
										touchEnded = false;
										if(touch0.phase !=TouchPhase.Ended){
											if(gamePlayControllerScript.getUserMachineGunAmmo()>0){
												userPlaneScript.MachineGunFire();
												audio.PlayOneShot(machineGunShootAudio);
												gamePlayControllerScript.changeUserMachineGunAmmo(-2);
											}
											else if ( gamePlayControllerScript.getUserMachineGunAmmo()<=0 && !noMachineGunSound){
												audio.PlayOneShot(noAmmoAudio);
												noMachineGunSound = true;
											}
										}
									}
									
									// Below the limit this switches fast cooling on, but the next
									// heat step switches it off before frame allows any cooling,
									// so a held touch only heats. At the limit, lifting the finger
									// locks the gun and starts slow cooling.
									if(!touchEnded){
										if(machineGunTemp >= machineGunRate ){
											if(touch0.phase == TouchPhase.Ended){
												machineGunReady = false;
												slowMachineGunCool = true;
												touchEnded = true;
											}
										}
										else{
											slowMachineGunCool = false;
											machineGunCool = true;
											touchEnded = true;
										}
									}
									if(touch0.phase == TouchPhase.Ended){
										noMachineGunSound = false;
										tempHighSound = false;
									}
									continue;
								}
							}
							// Touches outside every zone, such as the top strip, let the gun cool:
							// slowly at the limit, otherwise fast unless slow cooling is already
							// running.
							if(machineGunTemp >= machineGunRate ){
								slowMachineGunCool = true;
								machineGunCool = false;
							}
							else if(!slowMachineGunCool ){
								slowMachineGunCool = false;
								machineGunCool = true;
							}
						}
					}
				}
				
				// Fires one shot per press and spends 2 ammo without checking ammo, heat or the
				// frame counter.
				if(Input.GetButtonDown("Jump")){
					userPlaneScript.MachineGunFire();
					gamePlayControllerScript.changeUserMachineGunAmmo(-2);
					audio.PlayOneShot(machineGunShootAudio);
				}
				// Cooling shares the frame counter with heating. For example, at a limit of 50,
				// slow cooling takes 51 ticks, about 153 frames, before the gun is ready.
				if(slowMachineGunCool ){
					if(frame >= 3){
						machineGunTemp-=1;
						frame = 0;
					}
				}
				if(machineGunCool ){
					if(frame >= 3){
						machineGunTemp-=2;
						frame = 0;
					}
				}
				
				// Only cooling below zero ends an overheat lockout and makes the gun ready again.
				if(machineGunTemp < 0 ){
					machineGunTemp = 0;
					machineGunReady = true;
					machineGunCool = false;
					slowMachineGunCool = false;
				}
				
				// Each timer counts up only while ammo remains; the plane's prepare flag is true
				// only when the timer sits at 45 with ammo left, and false while reloading or
				// empty.
				if(leftMissileTimer <45 && gamePlayControllerScript.getUserMissileAmmo()>0){
					leftMissileTimer++;
					userPlaneScript.setPrepareLeftMissile(false);
				}
				else if( gamePlayControllerScript.getUserMissileAmmo()<=0){
					userPlaneScript.setPrepareLeftMissile(false);
				}
				else if (gamePlayControllerScript.getUserMissileAmmo()>0){
					userPlaneScript.setPrepareLeftMissile(true);
				}
				
				if(rightMissileTimer <45 && gamePlayControllerScript.getUserMissileAmmo()>0){
					rightMissileTimer++;
					userPlaneScript.setPrepareRightMissile(false);
				}
				else if( gamePlayControllerScript.getUserMissileAmmo()<=0){
					userPlaneScript.setPrepareRightMissile(false);
				} 
				else if (gamePlayControllerScript.getUserMissileAmmo()>0){
					userPlaneScript.setPrepareRightMissile(true);
				}
				
				if(leftGuidedMissileTimer <45 && gamePlayControllerScript.getUserGuidedMissileAmmo()>0){
					leftGuidedMissileTimer++;
					userPlaneScript.setPrepareLeftGuidedMissile(false);
				}
				else if( gamePlayControllerScript.getUserGuidedMissileAmmo()>0){
					userPlaneScript.setPrepareLeftGuidedMissile(true);
				}
				else if(gamePlayControllerScript.getUserGuidedMissileAmmo()<=0){
					userPlaneScript.setPrepareLeftGuidedMissile(false);
				}
				
				if(rightGuidedMissileTimer <45 && gamePlayControllerScript.getUserGuidedMissileAmmo()>0){
					rightGuidedMissileTimer++;
					userPlaneScript.setPrepareRightGuidedMissile(false);
				}
				else if( gamePlayControllerScript.getUserGuidedMissileAmmo()>0){
					userPlaneScript.setPrepareRightGuidedMissile(true);
				}
				else if (gamePlayControllerScript.getUserGuidedMissileAmmo()<=0){
					userPlaneScript.setPrepareRightGuidedMissile(false);
				}

				// Because frame stops at 3, the first heat step after an idle spell happens at
				// once.
				if(frame < 3){
					frame++;
				}
				#endregion
			}
			else {
				// Without a plane, heat state is cleared and frame set to 3 so a new plane can
				// fire immediately.
				machineGunTemp = 0;
				frame = 3;
				machineGunReady = true;
				machineGunCool = false;
				slowMachineGunCool = false;
			}
			
			
			/*MISSILE LOCK CODE*/
			if(!guidedMissileLocked && missileFeature && gamePlayControllerScript.getUserGuidedMissileAmmo()>0){
				// A new lock is sought only while none is held, missiles are enabled and guided
				// ammo remains.
				LockTarget();
			}
			// The angle is atan(|dx|/dz) in degrees from the forward z axis; a target behind gives
			// a negative angle and one dead ahead gives 0, and both fail the angle > 0 test. With
			// tracking 90 the cone is 30°, so a target 10 across and 100 ahead (about 5.7°) stays
			// locked.
			GameObject user = GameObject.FindGameObjectWithTag("UserPlane");
			if(guidedMissileLockedTarget != null && user != null){
				float angle = Mathf.Atan(Mathf.Abs(guidedMissileLockedTarget.transform.position.x - user.transform.position.x)/(guidedMissileLockedTarget.transform.position.z - user.transform.position.z))*180/Mathf.PI;
				List<GuidedMissileBaseProperties> guidedMissilesBaseProperties = objectandListsScript.getGuidedMissilesBaseProperties();
				if(!(angle< guidedMissilesBaseProperties[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileTracking()/3 && angle>0)){
					(guidedMissileLockedTarget.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController).setUserGuidedIsLocked(false);
					guidedMissileLocked = false;
				}
			}
			// The lock also drops once the target is less than 10 units ahead; a destroyed target
			// compares equal to null and clears the flag.
			GameObject u = GameObject.FindGameObjectWithTag("UserPlane");
			if(u != null){
				if(guidedMissileLockedTarget!= null){
					if(guidedMissileLockedTarget.transform.position.z < u.transform.position.z + 10){
						(guidedMissileLockedTarget.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController).setUserGuidedIsLocked(false);
						guidedMissileLocked = false;
					}
				}
				else if ( guidedMissileLockedTarget == null){
					guidedMissileLocked = false;
				}
			}
		}
	}
	
	void OnGUI(){
		// The ammo labels reuse the style sized in Start; missile widgets are drawn only when
		// missiles are enabled.
		GUI.DrawTexture(machineGunAmmoRect, weaponAmmoTexture);
		GUI.Label(machineGunAmmoRect, gamePlayControllerScript.getUserMachineGunAmmo().ToString(),ammoLabelStyle);
	
		if(missileFeature){
			GUI.DrawTexture(missileFireRect, missileFireTexture);
			Rect missileAmmoRect = new Rect(missileFireRect.x-guidedMissileFireRect.width*0.1f, missileFireRect.y+missileFireRect.height, guidedMissileFireRect.width*0.9f, machineGunAmmoRect.height);
			GUI.DrawTexture(missileAmmoRect, weaponAmmoTexture);
			GUI.Label(missileAmmoRect, gamePlayControllerScript.getUserMissileAmmo().ToString(),ammoLabelStyle);
			
			GUI.DrawTexture(guidedMissileFireRect, guidedMissileFireTexture);
			Rect guidedMissileAmmoRect = new Rect(guidedMissileFireRect.x+guidedMissileFireRect.width*0.05f, guidedMissileFireRect.y-guidedMissileFireRect.height/6,guidedMissileFireRect.width*0.9f,missileAmmoRect.height);
			GUI.DrawTexture(guidedMissileAmmoRect, weaponAmmoTexture);
			GUI.Label(guidedMissileAmmoRect, gamePlayControllerScript.getUserGuidedMissileAmmo().ToString(),ammoLabelStyle);

		}
		// The warning icon and heat bar appear only while machine gun ammo remains.
		if(gamePlayControllerScript.getUserMachineGunAmmo()>0){
			Rect machineGunWarningRect = new Rect(machineGunAmmoRect.x+machineGunAmmoRect.width/2-screenHeight/32f, machineGunAmmoRect.y-screenHeight*1.15f/16 , screenHeight/16f, screenHeight/16f);
			// The warning icon turns to its high-temperature texture while the gun is cooling fast
			// or its heat is at the limit.
			if(machineGunCool || machineGunTemp>= machineGunRate){
				GUI.DrawTexture(machineGunWarningRect, machineGunHighTempTexture);	
			}
			else{
				GUI.DrawTexture(machineGunWarningRect, machineGunNormalTempTexture);	
			}
			// Bar height scales heat up to 2.5/7 of the screen height, and the negative height
			// makes the rectangle extend upward from just above the icon. On a 720-pixel screen
			// with limit 50 and heat 25, wr ≈ 257 and the bar is about 129 pixels tall.
			float wr = screenHeight*2.5f/7;
			float mgr = machineGunRate;
			float criticalHeat = machineGunTemp*wr/mgr;
			
			Rect machineGunHeatRect = new Rect(machineGunWarningRect.x+machineGunWarningRect.width/2- machineGunWarningRect.height*0.45f, machineGunWarningRect.y-machineGunWarningRect.height*0.1f, machineGunWarningRect.height*0.9f, -criticalHeat);
			GUI.DrawTexture(machineGunHeatRect, machineGunTempTexture);	
		}
	}


	/// <summary>
	/// Candidates are enemies inside the tracking cone, in the order FindGameObjectsWithTag returns
	/// them. The first is chosen unless it is under 10 units ahead, in which case the second is
	/// taken if there is one. The choice locks only if it is under 220 units ahead and passes the
	/// cone test again; success stores it, plays the lock sound and marks the enemy.
	/// </summary>
	void LockTarget () {
		GameObject locked = null;
		GameObject[] hostTargets = GameObject.FindGameObjectsWithTag("EnemyPlane");
		List<GameObject> potentialTargetList = new List<GameObject>();
		GameObject user = GameObject.FindGameObjectWithTag("UserPlane");
		if(hostTargets!= null  && user != null){
			foreach (GameObject target in hostTargets) {
				float angle = Mathf.Atan(Mathf.Abs(target.transform.position.x - user.transform.position.x)/(target.transform.position.z - user.transform.position.z))*180/Mathf.PI;
				List<GuidedMissileBaseProperties> guidedMissilesBaseProperties = objectandListsScript.getGuidedMissilesBaseProperties();
				if(angle< guidedMissilesBaseProperties[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileTracking()/3 && angle>0){
					potentialTargetList.Add(target);
				}
			}
		}
		if(potentialTargetList.Count !=0 && user != null){
			if(potentialTargetList[0].gameObject.transform.position.z < user.transform.position.z + 10){
				if(potentialTargetList.Count > 1){
					locked = potentialTargetList[1];
				}
			}
			else{
				locked = potentialTargetList[0];
			}
		}
		
		if(locked!= null){
			if(locked.transform.position.z <  user.transform.position.z + 220){
				float angle = Mathf.Atan(Mathf.Abs(locked.transform.position.x - user.transform.position.x)/(locked.transform.position.z - user.transform.position.z))*180/Mathf.PI;
				List<GuidedMissileBaseProperties> guidedMissilesBaseProperties = objectandListsScript.getGuidedMissilesBaseProperties();
				if(angle< guidedMissilesBaseProperties[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileTracking()/3 && angle>0){
					guidedMissileLockedTarget = locked;
					audio.PlayOneShot(guidedLockAudio);
					(locked.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController).setUserGuidedIsLocked(true);
					guidedMissileLocked = true;
				}
				else{
					(locked.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController).setUserGuidedIsLocked(false);
					guidedMissileLocked = false;
				}
			}
		}
	}


	#region Low Pass accelerometer
	/// <summary>
	/// Low pass filter over the accelerometer's x axis.
	/// Script is not currently active
	/// </summary>
	/// <returns>The filter.</returns>
	float LowPassFilterAccelerometer(){
		// lowPassValue carries the filtered result between calls, starting from 0.05.
		LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
		lowPassValue = Mathf.Lerp(lowPassValue, Input.acceleration.x, LowPassFilterFactor);
		return lowPassValue;
	}
	#endregion
}
