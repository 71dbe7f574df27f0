/*
 * Runs one flight session frame by frame. It watches the player plane's health to handle death,
 * respawn and damage smoke, and it times the invulnerability and cash magnet effects. It also
 * drifts the inherited DifficultyPoint up or down with random doubled phases, and adds or removes
 * extra enemy spawners at difficulty thresholds. Other scripts change ammo and health through the
 * public change and set methods, and spent ammo is written back to the equipped weapons by
 * saveAmmo every five seconds, on application pause and at endGame. endGame adds the session
 * statistics held in GamePlayProperties onto per-mode and lifetime totals in ObjectsAndLists, then
 * loads the game over scene after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//This script controls gamePlay.
public class GamePlayController : DifficultyController {
    //Some local variables.
    GamePlayProperties gamePlayPropertiesScript;
    /// <summary>
    /// Properties component of the current plane. Once that plane is destroyed, Unity's null
    /// comparison makes this reference equal null, so Update calls GetGameProperties again, which
    /// also reloads ammo and health from the new plane.
    /// </summary>
    GamePlayPlaneProperties gamePlayPlanePropertiesScript;
    UserSelections userSelectionsScript;
    ObjectsAndLists objectListsScript;
    Buttons buttonsScript;
    GameModeController gameModeControllerScript;
    GamePlayGUI gamePlayGUIScript;

    /// <summary>
    /// Prefab cloned once per plane life when health falls to half of its maximum or lower.
    /// </summary>
    public GameObject damageSmokeGO;
    /// <summary>
    /// Set only by endGame and read through getGameOver.
    /// </summary>
    bool gameOver;
    /// <summary>
    /// Ammo of the plane currently flying. RestartUserPlane hands these three values to the new
    /// plane.
    /// </summary>
    int userMachineGunAmmo;
    int userMissileAmmo;
    int userGuidedMissileAmmo;

    /// <summary>
    /// Starts at armor * 1.5, truncated (armor 100 gives 150). At zero or below, Update treats the
    /// plane as dead.
    /// </summary>
    public int userPlaneHealth;

    /// <summary>
    /// Seconds a granted invulnerability lasts. Update puts it back to 2 whenever a period ends, so
    /// a value from setInvulnerableTime covers only one period.
    /// </summary>
    float invulnerableTime = 2;

    /// <summary>
    /// Shots spent since the last saveAmmo. The change methods raise these counters when given a
    /// negative amount, and saveAmmo subtracts them from stored ammo and then clears them.
    /// </summary>
    int gameFiredBullet;
    int gameFiredMissile;
    int gameFiredGuidedMissile;
    /// <summary>
    /// Seconds since the last saveAmmo. Update calls saveAmmo once this passes 5, and saveAmmo
    /// resets it.
    /// </summary>
    float saveAmmoCountTimer;

    //Used to play sound of explosion.
    public AudioClip explosionAudio;

    //New game objects.
    GameObject userPlaneGO;

    //Control attributes and cases for game.
    float changeDifficultyTime = 15;
    /// <summary>
    /// Seconds elapsed in the current invulnerability. It only grows while invulnerabilityActive is
    /// true.
    /// </summary>
    float invulnerabilityTimer;
    bool invulnerabilityActive;
    /// <summary>
    /// While true, Update sets the magnet flag on every cash box every frame, so boxes spawned
    /// later are caught too.
    /// </summary>
    bool cashMagnetActive;
    float cashMagnetTimer;
    /// <summary>
    /// This stays 0 until setCashMagnetTime is called. While it is 0, the end check in Update
    /// switches the magnet off in the same frame it is first seen active.
    /// </summary>
    float cashMagnetTime; //How long value magnet will be active.
    /// <summary>
    /// Percent threshold for picking an increase phase. It is 95 at Start, drops by 4 per increase
    /// pick while above 75, and goes back to 100 after a decrease pick.
    /// </summary>
    float increasePossibility;
    /// <summary>
    /// Seconds left in the current doubled-difficulty phase.
    /// </summary>
    float doubleDifficultyTime;
    /// <summary>
    /// Chance per frame, in percent, of starting a doubled phase once waitDouble has run out. It
    /// falls by 3 after each doubling.
    /// </summary>
    float doubluDifficultyPossibility = 15;
    /// <summary>
    /// Cooldown in seconds before doubling rolls start. It only counts down while no doubled phase
    /// is active.
    /// </summary>
    float waitDouble;
    bool _doubleDifficulty;
    /// <summary>
    /// DifficultyPoint as it was just before the last doubling.
    /// </summary>
    float oldDifficulty;
    int doubleDifficultyCount;

    /// <summary>
    /// Steering value of the selected plane, read once in Start and returned by getUserSteering.
    /// </summary>
    float userPlaneSteering;

    /// <summary>
    /// Guards secondEnemySpawner, the extra spawner created above 140 points.
    /// createdSecondEnemySpawner guards thirdEnemySpawner, the one created above 200.
    /// </summary>
    bool createdFirstEnemySpawner;
    GameObject secondEnemySpawner;
    bool createdSecondEnemySpawner;
    GameObject thirdEnemySpawner;

    /// <summary>
    /// Smoke instance parented to the plane. smokeInitiated limits it to one per plane life.
    /// </summary>
    GameObject instantiatedDamageSmoke;
    bool smokeInitiated;

    /// <summary>
    /// Keeps the explosion sound to one play per death even though the death branch runs on many
    /// frames.
    /// </summary>
    bool audioPlayed;
    /// <summary>
    /// External request that sends Update into the death branch even with health above zero.
    /// RestartUserPlane clears it on respawn.
    /// </summary>
    bool restartUserPlane;
    /// <summary>
    /// Seconds spent in the death delay. It is 0 while alive and on the first dead frame, and goes
    /// back to 0 after respawn.
    /// </summary>
    float restartUserPlaneTime;
    /// <summary>
    /// Updated only while a plane is found, so after the plane is destroyed it holds the death
    /// spot, which is the base for the respawn position.
    /// </summary>
    Vector3 lastUserPlanePosition;

    /// <summary>
    /// Counts dead frames starting from 1. It scales the plane-speed term in the respawn position.
    /// </summary>
    float frameCount = 1;

    // Use this for initialization
    void Start() {
        // With Random.Range(1, 99) giving 1 to 98, a threshold of 95 means the first roll picks an
        // increase on 94 of the 98 values.
        increasePossibility = 95;

        changeDifficultyTime = 15;
        // DifficultyPoint comes from DifficultyController. Each session starts from zero.
        DifficultyPoint = 0;
        changeDifficultyTime = 15;
        doubluDifficultyPossibility = 15;
        waitDouble = 10;
        _doubleDifficulty = false;
        // If the plane is not in the scene yet, this does nothing and Update keeps retrying until
        // the plane appears.
        GetGameProperties();

        //Finds some scripts from scene.
        GameObject userSelectionObject = GameObject.Find("UserSelection");
        // If no object named UserSelection exists, Find returns null and the GetComponent call
        // throws. The same holds for ButtonAndLabel and GamePlayProperties below.
        userSelectionsScript = userSelectionObject.GetComponent(typeof(UserSelections)) as UserSelections;
        objectListsScript = userSelectionObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
        // Update skips all gameplay while this shared flag is true. OnApplicationPause sets it,
        // and so does endGame for the time it spends adding up statistics.
        objectListsScript.setGamePaused(false); //Sets game running.

        GameObject buttonAndLabelObject = GameObject.Find("ButtonAndLabel");
        buttonsScript = buttonAndLabelObject.GetComponent(typeof(Buttons)) as Buttons;
        gamePlayGUIScript = buttonAndLabelObject.GetComponent(typeof(GamePlayGUI)) as GamePlayGUI;
        gameModeControllerScript = GetComponent(typeof(GameModeController)) as GameModeController;

        GameObject gamePlayPropertiesObject = GameObject.Find("GamePlayProperties");
        gamePlayPropertiesScript = gamePlayPropertiesObject.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;

        //Sets some attributes in gamePlayProperies script for end game.
        gamePlayPropertiesScript.setUserScore(0);
        // endGame adds each of these counters onto stored totals, so they must start at zero for
        // each session or earlier runs would be added again.
        gamePlayPropertiesScript.setUserDestroyedEnemy(0);
        gamePlayPropertiesScript.setUserDestroyedEnemyWithMachineGun(0);
        gamePlayPropertiesScript.setUserDestroyedEnemyWithMissile(0);
        gamePlayPropertiesScript.setUserDestroyedEnemyWithGuidedMissile(0);
        gamePlayPropertiesScript.setUserEarnedMoney(0);
        gamePlayPropertiesScript.setUserFlightTime(0);
        gamePlayPropertiesScript.setUserFlightDistance(0);
        gamePlayPropertiesScript.setFiredBullet(0);
        gamePlayPropertiesScript.setBulletHitTarget(0);
        gamePlayPropertiesScript.setFiredMissile(0);
        gamePlayPropertiesScript.setMissileHitTarget(0);
        gamePlayPropertiesScript.setFiredGuidedMissile(0);
        gamePlayPropertiesScript.setGuidedMissileHitTarget(0);

        // Indexes the plane list by the selected plane, so the selection must be a valid index
        // into that list.
        userPlaneSteering = objectListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getCurrentPlaneSteering();

        invulnerabilityActive = false;
        invulnerableTime = 2;

        smokeInitiated = false;
    }

    void Update() {
        // Each reference below is looked up again only while it is null, for example after its
        // object was destroyed or was not present yet.
        if (gamePlayPlanePropertiesScript == null) {
            //Finds userPlane.
            GameObject userPlaneObject = GameObject.FindGameObjectWithTag("UserPlane");

            if (userPlaneObject != null) {
                GetGameProperties();
            }
        }

        if (buttonsScript == null) {
            GameObject buttonAndLabelObject = GameObject.Find("ButtonAndLabel");

            if (buttonAndLabelObject != null) {
                buttonsScript = buttonAndLabelObject.GetComponent(typeof(Buttons)) as Buttons;
            }
        }

        if (gamePlayPropertiesScript == null) {
            GameObject gamePlayPropertiesObject = GameObject.Find("GamePlayProperties");

            if (gamePlayPropertiesObject != null) {
                gamePlayPropertiesScript = gamePlayPropertiesObject.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;
            }
        }

        // Looked up every frame. It is null between a plane's destruction and its respawn, and
        // both the death and smoke branches depend on this.
        userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");

        //If game is not paused.
        if (!objectListsScript.getGamePaused()) {
            //Executes saveAmmo() function after every 5 second.
            saveAmmoCountTimer += 1 * Time.deltaTime;

            if (saveAmmoCountTimer > 5) {
                saveAmmo();
            }

            if (userPlaneGO != null) {
                // Skipped while no plane exists, so the last living position is kept.
                lastUserPlanePosition = userPlaneGO.transform.position;
            }

            //User Plane dead.
            if (userPlaneHealth <= 0 || restartUserPlane) {
                if (audioPlayed == false) {
                    audio.PlayOneShot(explosionAudio);
                    audioPlayed = true;
                }
                // Clamping to 0 keeps health from showing a negative value and keeps this branch
                // chosen on the following frames.
                userPlaneHealth = 0;

                if (userPlaneGO != null) {
                    // Runs on each dead frame that still finds a plane. Once the Destroy below
                    // takes effect, the plane is no longer found and no more effects are spawned.
                    Instantiate(Resources.Load("enemyDestoy") as GameObject, userPlaneGO.transform.position, userPlaneGO.transform.rotation);
                }
                // restartUserPlaneTime is zero only on the first dead frame, so the plane is
                // destroyed and a life taken exactly once per death, and only while a plane is
                // there to lose. RestartUserPlane then raises the time above zero.
                if (restartUserPlaneTime == 0 && userPlaneGO != null) {
                    Destroy(userPlaneGO.gameObject);
                    gameModeControllerScript.changeTotalLife(-1);
                }

                // Called once per dead frame. It acts as the death timer and performs the respawn
                // once two seconds have passed.
                RestartUserPlane();
            }//User Plane will be damage (if health less then half).
            else if (userPlaneHealth <= (gamePlayPlanePropertiesScript.getCurrentPlaneArmor() * 1.5f / 2)
                && smokeInitiated == false) {
                float random = Random.Range(-2f, 2f);
                // The smoke is spawned only once per plane life; RestartUserPlane clears
                // smokeInitiated for the new plane.
                instantiatedDamageSmoke = Instantiate(damageSmokeGO, new Vector3(userPlaneGO.gameObject.transform.position.x + 2,
                        userPlaneGO.gameObject.transform.position.y + 0.0069F, userPlaneGO.gameObject.transform.position.z - 1),
                        new Quaternion(0, 180, 0, 0)) as GameObject;
                // Parenting makes the smoke follow the plane and go away with it when the plane is
                // destroyed.
                instantiatedDamageSmoke.transform.parent = userPlaneGO.gameObject.transform;
                // Sets each smoke particle to live 1 second.
                instantiatedDamageSmoke.particleSystem.startLifetime = 1f;
                smokeInitiated = true;
            }//User Plane is healthy.
            else if (userPlaneHealth > (gamePlayPlanePropertiesScript.getCurrentPlaneArmor() * 1.5f / 2)
                && smokeInitiated == true && instantiatedDamageSmoke) {
                // Healing above half only deactivates the smoke. smokeInitiated stays true until
                // the next respawn, so the same plane gets no new smoke.
                instantiatedDamageSmoke.SetActive(false);
            }

            //Invulnerability active.
            if (invulnerabilityActive) {
                // Checked against invulnerableTime just below.
                invulnerabilityTimer += Time.deltaTime;
            }

            //Invulnerability end.
            if (invulnerabilityTimer > invulnerableTime) {
                // Ends the period. For example, after setInvulnerableTime(5) the period ends once
                // more than 5 seconds have passed, and the next period defaults to 2 seconds
                // again.
                invulnerabilityTimer = 0;
                invulnerableTime = 2;
                invulnerabilityActive = false;
            }

            //Cash magnet is active.
            if (cashMagnetActive) {
                //Finds all cash boxes.
                GameObject[] giftBox = GameObject.FindGameObjectsWithTag("AddCashBox");

                //Sets magnet active for all cash boxes.
                foreach (GameObject giftBoxGO in giftBox) {
                    // Assumes every object tagged AddCashBox carries a GiftBoxController.
                    GiftBoxController giftBoxControllerScript = giftBoxGO.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
                    giftBoxControllerScript.setCashMagnetActive(true);
                }
                // Grows only while the magnet is active, so the end check below compares active
                // time with cashMagnetTime.
                cashMagnetTimer += Time.deltaTime;
            }
            //Magnet time is end.
            if (cashMagnetTimer >= cashMagnetTime) {
                // Also clears the flag on every cash box present now, since the boxes do not turn
                // their own magnet off here.
                cashMagnetActive = false;
                cashMagnetTimer = 0;
                foreach (GameObject giftBoxGO in GameObject.FindGameObjectsWithTag("AddCashBox"))
                    (giftBoxGO.GetComponent(typeof(GiftBoxController)) as GiftBoxController).setCashMagnetActive(false);
            }

            //If change difficulty time (when player can't wait change).
            if (changeDifficultyTime > 0) {
                // Works on a local copy and writes it back at the end of this block.
                float difficultyPoint = DifficultyPoint;
                changeDifficultyTime -= Time.deltaTime;

                float waitTimeControl = 1;
                // After 80 seconds of flight, the per-frame step gets smaller as flight time
                // grows. At 160 s the divisor is 2, so an increase step is 1/56.
                if (gamePlayPropertiesScript.getUserFlightTime() > 80) {
                    waitTimeControl = gamePlayPropertiesScript.getUserFlightTime() / 80f;
                }

                // A decrease tests the larger 1/28 step but subtracts 1/32. If the test step would
                // go below zero, the phase ends at once and the next frame rolls a new direction.
                // For example, at 0.03 points with a divisor of 1, 0.03 - 0.0357 is below zero, so
                // the point stays at 0.03.
                if (DecreaseDifficultyPoint) {
                    if (difficultyPoint - (1f / (28f * waitTimeControl)) < 0) {
                        changeDifficultyTime = 0;
                    }
                    else {
                        difficultyPoint -= 1f / (32f * waitTimeControl);
                    }
                }

                if (IncreaseDifficultyPoint) {
                    // The step is applied per frame, so the rate depends on frame rate. At 60 fps
                    // with a divisor of 1, the point rises about 60 / 28 ≈ 2.14 per second.
                    difficultyPoint += 1f / (28f * waitTimeControl);
                }

                DifficultyPoint = difficultyPoint;
            }
            else {//Calculate new wait time for change.
                // The integer Random.Range excludes its maximum, so a phase lasts 5 to 9 seconds.
                changeDifficultyTime = Random.Range(5, 10);

                int small = Random.Range(1, 99);

                // Repeated increase picks lower the threshold 95, 91, 87, 83, 79, 75, and it then
                // stays at 75, where 74 of the 98 values pick an increase.
                if (small < increasePossibility) {
                    IncreaseDifficultyPoint = true;
                    DecreaseDifficultyPoint = false;

                    if(increasePossibility > 75) {
                        increasePossibility -= 4;
                    }
                }
                else {
                    IncreaseDifficultyPoint = false;
                    DecreaseDifficultyPoint = true;

                    // Every roll value is at most 98, so a threshold of 100 forces the next phase
                    // to be an increase.
                    increasePossibility = 100;
                }
            }

            //Calculates possibility for double left.
            float possibilityForDouble = 100;

            // The value 100 left above can never beat the chance (15 at most), so no doubling
            // happens on frames without a roll.
            if (!_doubleDifficulty) {
                if (waitDouble < 0) {
                    // The integer range gives 0 to 98. At 15 percent, 15 of 99 values start a
                    // doubling, and since the roll repeats every frame, that happens within a few
                    // frames once the cooldown expires.
                    possibilityForDouble = Random.Range(0, 99);
                }
                else {
                    waitDouble -= Time.deltaTime;
                }
            }

            //Double left.
            if (possibilityForDouble < doubluDifficultyPossibility && !_doubleDifficulty) {
                oldDifficulty = DifficultyPoint;
                // The doubled phase lasts 7 to 14 seconds. The next cooldown is twice that length
                // and only starts counting after the phase ends.
                DifficultyPoint *= 2;

                _doubleDifficulty = true;
                doubleDifficultyTime = Random.Range(7, 15);

                waitDouble = doubleDifficultyTime * 2;

                // Running 15, 12, 9, 6, 3, 0, the chance allows at most five doublings per
                // session. After the fifth it is 0, and no roll is below 0.
                doubluDifficultyPossibility -= 3;
            }

            //Double time is active.
            if (doubleDifficultyTime > 0 && _doubleDifficulty) {
                doubleDifficultyTime -= Time.deltaTime;
            }

            //Double time is end.
            if (_doubleDifficulty && doubleDifficultyTime <= 0) {
                _doubleDifficulty = false;
                doubleDifficultyTime = 0;

                // Halves the current value rather than restoring oldDifficulty, so drift during
                // the phase is halved as well. For example, 40 doubles to 80, drifts to 84, and
                // halves to 42.
                DifficultyPoint /= 2;
            }

            //Control first enemy spawner.
            if (DifficultyPoint > 140 && !createdFirstEnemySpawner) {
                // Clones keep a "(Clone)" name suffix, so Find still returns the scene's original
                // EnemySpawner. Because this is an else-if chain, at most one spawner is added per
                // frame, so a jump past 200 adds the second copy on the next frame.
                GameObject enemySpawnerObject = GameObject.Find("EnemySpawner");

                secondEnemySpawner = Instantiate(enemySpawnerObject, enemySpawnerObject.transform.position,
                    enemySpawnerObject.transform.rotation) as GameObject;

                createdFirstEnemySpawner = true;
                }//Control second enemy spawner.
                else if (DifficultyPoint > 200 && !createdSecondEnemySpawner) {
                GameObject enemySpawnerObject = GameObject.Find("EnemySpawner");

                thirdEnemySpawner = Instantiate(enemySpawnerObject, enemySpawnerObject.transform.position,
                    enemySpawnerObject.transform.rotation) as GameObject;

                createdSecondEnemySpawner = true;
            }

            //Removes spawners.
            if (DifficultyPoint < 140 && createdFirstEnemySpawner) {
                Destroy(secondEnemySpawner);
                createdFirstEnemySpawner = false;
            }
            else if (DifficultyPoint < 200 && createdSecondEnemySpawner) {
                Destroy(thirdEnemySpawner);
                createdSecondEnemySpawner = false;
            }
        }
    }

    /// <summary>
    /// Setting true makes Update run the death and respawn path even while health is above zero.
    /// </summary>
    public void setRestartUserPlane(bool restartUserPlane) {
        this.restartUserPlane = restartUserPlane;
    }

    //Restarts player.
    public void RestartUserPlane() {
        //Progress animation.
        if (restartUserPlaneTime < 2) {
            // During the first two seconds, this only accumulates dead time and frames. Both feed
            // the respawn position.
            restartUserPlaneTime += Time.deltaTime;
            frameCount += 1;
        }//Restarts game.
        else if (restartUserPlaneTime >= 2) {
            // With no lives left and no unlimited life, nothing happens here. The dead frames then
            // keep arriving with the timer held at 2 or more.
            if (restartUserPlane || userPlaneHealth <= 0) {
                if (gameModeControllerScript.getTotalLife() > 0 || gameModeControllerScript.getUnlimitedLife()) {
                    // Adds one more frame of time before the timer is used in the position below.
                    restartUserPlaneTime += Time.deltaTime;
                    restartUserPlane = false;
                    invulnerabilityActive = true;

                    GameObject objectSetGamePlay = GameObject.Find("SetGamePlay");
                    SetUserPlaneForGame setUserPlaneForGameScript = objectSetGamePlay.GetComponent(typeof(SetUserPlaneForGame)) as SetUserPlaneForGame;

                    // X comes from the death spot, height is fixed at 182.5, and Z moves ahead by
                    // time * 65 plus plane speed * frames. For example, 2.02 s, 121 frames and
                    // speed 10 give z + 131.3 + 1210.
                    Vector3 userPlanePos = new Vector3(lastUserPlanePosition.x, 182.5f, lastUserPlanePosition.z + restartUserPlaneTime * 65
                                            + objectListsScript.getUserPlaneSpeed() * frameCount);

                    // The new plane starts with the ammo the dead plane still held.
                    setUserPlaneForGameScript.CreateUserPlane(userPlanePos, userMachineGunAmmo, userMissileAmmo, userGuidedMissileAmmo);

                    // Restores full health of armor * 1.5, which takes the plane out of the death
                    // branch on the next frame.
                    setUserPlaneHealth();
                    // Allows the new plane its own damage smoke.
                    smokeInitiated = false;
                    userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");

                    audioPlayed = false;
                    // Back to 0 so the first frame of the next death destroys that plane and takes
                    // a life.
                    restartUserPlaneTime = 0;
                    frameCount = 1;
                }
            }
        }
    }

    //Reads ammo and health from userPlane.
    void GetGameProperties() {
        GameObject userPlaneObject = GameObject.FindGameObjectWithTag("UserPlane");

        if (userPlaneObject != null) {
            gamePlayPlanePropertiesScript = userPlaneObject.GetComponent(typeof(GamePlayPlaneProperties)) as GamePlayPlaneProperties;

            // Copies the plane's starting ammo and sets health to armor * 1.5, truncated. For
            // example, armor 33 gives 49.5, which becomes 49.
            userMachineGunAmmo = gamePlayPlanePropertiesScript.getMachineGunAmmo();
            userMissileAmmo = gamePlayPlanePropertiesScript.getMissileAmmo();
            userGuidedMissileAmmo = gamePlayPlanePropertiesScript.getGuidedMissileAmmo();
            userPlaneHealth = (int)(gamePlayPlanePropertiesScript.getCurrentPlaneArmor() * 1.5f);
        }
    }

    public bool getGameOver() {
        return gameOver;
    }

    public int getUserMachineGunAmmo() {
        return userMachineGunAmmo;
    }

    public void setUserMachineGunAmmo(int userMachineGunAmmo) {
        this.userMachineGunAmmo = userMachineGunAmmo;
    }

    /// <summary>
    /// A positive amount adds ammo, as on a pickup. A negative amount spends it and is counted. For
    /// example, -3 lowers ammo by 3 and adds 3 to both the session statistic and gameFiredBullet.
    /// </summary>
    public void changeUserMachineGunAmmo(int ammo) {
        userMachineGunAmmo += ammo;

        if (ammo < 0) {
            gamePlayPropertiesScript.changeFiredBullet(-ammo); //Addes value in gamePlayPropertiesScript script.
            gameFiredBullet -= ammo; //Addes value in firedBullet variable.
        }
    }

    public int getUserMissileAmmo() {
        return userMissileAmmo;
    }

    public void setUserMissileAmmo(int userMissileAmmo) {
        this.userMissileAmmo = userMissileAmmo;
    }

    /// <summary>
    /// Follows the same sign rule as machine gun ammo, feeding the missile counters.
    /// </summary>
    public void changeUserMissileAmmo(int ammo) {
        userMissileAmmo += ammo;

        if (ammo < 0) {
            gamePlayPropertiesScript.changeFiredMissile(-ammo);
            gameFiredMissile -= ammo;
        }
    }

    public int getUserGuidedMissileAmmo() {
        return userGuidedMissileAmmo;
    }

    public void setUserGuidedMissileAmmo(int userGuidedMissileAmmo) {
        this.userGuidedMissileAmmo = userGuidedMissileAmmo;
    }

    /// <summary>
    /// Follows the same sign rule, feeding the guided missile counters.
    /// </summary>
    public void changeUserGuidedMissileAmmo(int ammo) {
        userGuidedMissileAmmo += ammo;

        if (ammo < 0) {
            gamePlayPropertiesScript.changeFiredGuidedMissile(-ammo);
            gameFiredGuidedMissile -= ammo;
        }
    }

    public int getUserPlaneHealth() {
        return userPlaneHealth;
    }

    /// <summary>
    /// Negative values are damage. Nothing is clamped here; Update sees health at zero or below on
    /// its next frame and starts the death path.
    /// </summary>
    public void changeUserPlaneHealth(int health) {
        userPlaneHealth += health;
    }

    public void setUserPlaneHealth() {
        // Reads the armor from the properties component currently held, which may belong to the
        // plane just replaced.
        userPlaneHealth = (int)(gamePlayPlanePropertiesScript.getCurrentPlaneArmor() * 1.5f);
    }

    public void setInvulnerableTime(float invulnerableTime) {
        this.invulnerableTime = invulnerableTime;
    }

    public bool getInvulnerabilityActive() {
        return invulnerabilityActive;
    }

    public void setInvulnerabilityActive(bool invulnerabilityActive) {
        this.invulnerabilityActive = invulnerabilityActive;
    }

    /// <summary>
    /// Only starts the magnet. Its length comes from setCashMagnetTime.
    /// </summary>
    public void setCashMagmetActive(bool cashMagnetActive) {
        this.cashMagnetActive = cashMagnetActive;
    }

    public void setCashMagnetTime(float cashMagnetTime) {
        this.cashMagnetTime = cashMagnetTime;
    }

    public float getUserSteering() {
        return userPlaneSteering;
    }

    /// <summary>
    /// True only during a doubled-difficulty phase.
    /// </summary>
    public bool DoubleDifficulty {
        get {
            return _doubleDifficulty;
        }
    }

    void OnApplicationPause(bool pause) {
        // On pause, ammo is saved, the game is paused and the pause window is shown. Nothing here
        // undoes this on resume.
        if (pause) {
            //Only ammo saving.
            saveAmmo();
            objectListsScript.setGamePaused(true);
            gamePlayGUIScript.setShowPauseWindow(true);
        }
    }

    //Replace new ammo for every using ammo.
    public void saveAmmo() {
        //MachineGun ammo.
        int machineGunAmmo = objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].getMachineGunCurrentAmmo();
        // Stored ammo minus shots fired, floored at 0. For example, 200 stored and 35 fired leaves
        // 165, while 250 fired leaves 0.
        if (machineGunAmmo - gameFiredBullet > 0) {
            objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].setMachineGunCurrentAmmo(machineGunAmmo - gameFiredBullet);
        }
        else {
            objectListsScript.getMachineGunsBaseProperties()[userSelectionsScript.getEquippedMachineGun()].setMachineGunCurrentAmmo(0);
        }

        //Missile ammo.
        int missileAmmo = objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].getMissileCurrentAmmo();
        if (missileAmmo - gameFiredMissile > 0) {
            objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].setMissileCurrentAmmo(missileAmmo - gameFiredMissile);
        }
        else {
            objectListsScript.getMissilesBaseProperties()[userSelectionsScript.getEquippedMissile()].setMissileCurrentAmmo(0);
        }

        //GuideMissile ammo.
        int guidedMissileAmmo = objectListsScript.getGuidedMissilesBaseProperties()[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileCurrentAmmo();
        if (guidedMissileAmmo - gameFiredGuidedMissile > 0) {
            objectListsScript.getGuidedMissilesBaseProperties()[userSelectionsScript.getEquippedGuidedMissile()].setGuidedMissileCurrentAmmo(guidedMissileAmmo - gameFiredGuidedMissile);
        }
        else {
            objectListsScript.getGuidedMissilesBaseProperties()[userSelectionsScript.getEquippedGuidedMissile()].setGuidedMissileCurrentAmmo(0);
        }

        //Sets this values after save ammo to zero.
        gameFiredBullet = 0;
        gameFiredMissile = 0;
        gameFiredGuidedMissile = 0;

        // Restarts the 5-second count used by Update.
        saveAmmoCountTimer = 0;
    }

    public void endGame() {
        //Sets game paused.
        objectListsScript.setGamePaused(true);
        gameOver = true;

        //Finds userPlane.
        GameObject userPlaneObject = GameObject.FindGameObjectWithTag("UserPlane");

        // When a plane still exists, its properties are refreshed for the distance below. That
        // distance is flight time * speed / 3.6, truncated, so 120 s at speed 360 adds 12000.
        if (userPlaneObject != null) {
            gamePlayPlanePropertiesScript = userPlaneObject.GetComponent(typeof(GamePlayPlaneProperties)) as GamePlayPlaneProperties;
        }

        //Calculates flight distance.
        gamePlayPropertiesScript.changeUserFlightDistance((int)(gamePlayPropertiesScript.getUserFlightTime() *
            gamePlayPlanePropertiesScript.getCurrentPlaneSpeed() / 3.6f));

        //Sets high score.
        int highScore = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].getGameModeHighScore();
        // Only a strictly higher score counts; a tie does not set a new high score.
        if (gamePlayPropertiesScript.getUserScore() > highScore) {
            objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].setGameModeHighScore(gamePlayPropertiesScript.getUserScore());
            gamePlayPropertiesScript.setNewHighScore(true);
        }

        //Sets destroyed enemy.
        int gameModeDestroyedEnemy = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            getGameModeDestroyedEnemy() + gamePlayPropertiesScript.getUserDestroyedEnemy();
        // Every statistic below follows the same pattern: the session value is added to the
        // selected game mode's total and to the lifetime total.
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeDestroyedEnemy(gameModeDestroyedEnemy);
        int userTotalDestroyedEnemy = objectListsScript.getUserTotalDestroyedEnemy() + gamePlayPropertiesScript.getUserDestroyedEnemy();
        objectListsScript.setUserTotalDestroyedEnemy(userTotalDestroyedEnemy);

        //Destroyed enemy with machine gun.
        int gameModeDestroyedEnemyWithMachineGun = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.
            getSelectedGameMode()].getGameModeDestroyedEnemyWithMachineGun() + gamePlayPropertiesScript.getUserDestroyedEnemyWithMachineGun();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeDestroyedEnemyWithMachineGun(gameModeDestroyedEnemyWithMachineGun);
        int userTotalDestroyedEmemyWithMachineGun = objectListsScript.getUserTotalDestroyedEnemyWithMachineGun() +
            gamePlayPropertiesScript.getUserDestroyedEnemyWithMachineGun();
        objectListsScript.setUserTotalDestroyedEnemyWithMachineGun(userTotalDestroyedEmemyWithMachineGun);

        //Destroyed enemy with missile.
        int gameModeDestroyedEnemyWithMissile = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.
            getSelectedGameMode()].getGameModeDestroyedEnemyWithMissile() + gamePlayPropertiesScript.getUserDestroyedEnemyWithMissile();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeDestroyedEnemyWithMissile(gameModeDestroyedEnemyWithMissile);
        int userTotalDestroyedEmemyWithMissile = objectListsScript.getUserTotalDestroyedEnemyWithMissile() +
            gamePlayPropertiesScript.getUserDestroyedEnemyWithMissile();
        objectListsScript.setUserTotalDestroyedEnemyWithMissile(userTotalDestroyedEmemyWithMissile);

        //Destroyed enemy with guided missile.
        int gameModeDestroyedEnemyWithGuidedMissile = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.
            getSelectedGameMode()].getGameModeDestroyedEnemyWithGuidedMissile() + gamePlayPropertiesScript.getUserDestroyedEnemyWithGuidedMissile();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeDestroyedEnemyWithGuidedMissile(gameModeDestroyedEnemyWithGuidedMissile);
        int userTotalDestroyedEmemyWithGuidedMissile = objectListsScript.getUserTotalDestroyedEnemyWithGuidedMissile() +
            gamePlayPropertiesScript.getUserDestroyedEnemyWithGuidedMissile();
        objectListsScript.setUserTotalDestroyedEnemyWithGuidedMissile(userTotalDestroyedEmemyWithGuidedMissile);

        //Earned money.
        int userMoney = objectListsScript.getUserMoney() + gamePlayPropertiesScript.getUserEarnedMoney();
        // Earned money goes to the spendable balance as well as to the two totals.
        objectListsScript.setUserMoney(userMoney);
        int gameModeEarnedMoney = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            getGameModeEarnedMoney() + gamePlayPropertiesScript.getUserEarnedMoney();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeEarnedMoney(gameModeEarnedMoney);
        int userTotalEarnedMoney = objectListsScript.getUserTotalEarnedMoney() + gamePlayPropertiesScript.getUserEarnedMoney();
        objectListsScript.setUserTotalEarnedMoney(userTotalEarnedMoney);

        //Flight time.
        int gameModeTotalFlightTime = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.
            getSelectedGameMode()].getGameModeTotalFlightTime() + gamePlayPropertiesScript.getUserFlightTime();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeTotalFlightTime(gameModeTotalFlightTime);
        int userTotalFlightTime = objectListsScript.getUserTotalFlightTime() + gamePlayPropertiesScript.getUserFlightTime();
        objectListsScript.setUserTotalFlightTime(userTotalFlightTime);

        //Flight distance.
        int gameModeTotalFlightDistance = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.
            getSelectedGameMode()].getGameModeTotalFlightDistance() + gamePlayPropertiesScript.getUserFlightDistance();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeTotalFlightDistance(gameModeTotalFlightDistance);
        int userTotalFlightDistance = objectListsScript.getUserTotalFlightDistance() + gamePlayPropertiesScript.getUserFlightDistance();
        objectListsScript.setUserTotalFlightDistance(userTotalFlightDistance);

        //Fired bullet.
        int gameModeTotalFiredBullet = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            getGameModeTotalFiredBullet() + gamePlayPropertiesScript.getFiredBullet();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeTotalFiredBullet(gameModeTotalFiredBullet);
        int userTotalFiredBullet = objectListsScript.getUserTotalFiredBullet() + gamePlayPropertiesScript.getFiredBullet();
        objectListsScript.setUserTotalFiredBullet(userTotalFiredBullet);

        //Hit bullet.
        int gameModeBulletHitTarget = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            getGameModeBulletHitTarget() + gamePlayPropertiesScript.getBulletHitTarget();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeBulletHitTarget(gameModeBulletHitTarget);
        int userTotalBulletHitTarget = objectListsScript.getUserTotalBulletHitTarget() + gamePlayPropertiesScript.getBulletHitTarget();
        objectListsScript.setUserTotalBulletHitTarget(userTotalBulletHitTarget);

        //Fired missile.
        int gameModeTotalFiredMissile = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.
            getSelectedGameMode()].getGameModeTotalFiredMissile() + gamePlayPropertiesScript.getFiredMissile();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeTotalFiredMissile(gameModeTotalFiredMissile);
        int userTotalFiredMissile = objectListsScript.getUserTotalFiredMissile() + gamePlayPropertiesScript.getFiredMissile();
        objectListsScript.setUserTotalFiredMissile(userTotalFiredMissile);

        //Hit missile.
        int gameModeMissileHitTarget = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            getGameModeMissileHitTarget() + gamePlayPropertiesScript.getMissileHitTarget();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeMissileHitTarget(gameModeMissileHitTarget);
        int userTotalMissileHitTarget = objectListsScript.getUserTotalMissileHitTarget() + gamePlayPropertiesScript.getMissileHitTarget();
        objectListsScript.setUserTotalMissileHitTarget(userTotalMissileHitTarget);

        //Fired guided missile.
        int gameModeTotalFiredGuidedMissile = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.
            getSelectedGameMode()].getGameModeTotalFiredGuidedMissile() + gamePlayPropertiesScript.getFiredGuidedMissile();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeTotalFiredGuidedMissile(gameModeTotalFiredGuidedMissile);
        int userTotalFiredGuidedMissile = objectListsScript.getUserTotalFiredGuidedMissile() + gamePlayPropertiesScript.getFiredGuidedMissile();
        objectListsScript.setUserTotalFiredGuidedMissile(userTotalFiredGuidedMissile);

        //Hit guided missile.
        int gameModeGuidedMissileHitTarget = objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            getGameModeGuidedMissileHitTarget() + gamePlayPropertiesScript.getGuidedMissileHitTarget();
        objectListsScript.getGameModeBasePropertiesList()[userSelectionsScript.getSelectedGameMode()].
            setGameModeGuidedMissileHitTarget(gameModeGuidedMissileHitTarget);
        int userTotalGuidedMissileHitTarget = objectListsScript.getUserTotalGuidedMissileHitTarget() + gamePlayPropertiesScript.getGuidedMissileHitTarget();
        objectListsScript.setUserTotalGuidedMissileHitTarget(userTotalGuidedMissileHitTarget);

        // Once unpaused, Update runs gameplay again during the one-second wait before the scene
        // loads, while gameOver stays true.
        objectListsScript.setGamePaused(false);

        //Saves last ammo before end game.
        //This code block executes save ammo one more to making sure.
        //Old ammo - Fired ammo = New ammo.
        saveAmmo();

        //Starts wait timer, then loads game over scene.
        StartCoroutine(WaitSeconds());
    }

    IEnumerator WaitSeconds() {
        // Waits one second of scaled game time before loading the game over scene.
        yield return new WaitForSeconds(1f);
        Application.LoadLevelAsync("gameOverScene");
    }

    public void PlayExplosion() {
        //Sets explosion sound volume.
        float audioVolume = audio.volume;
        // Sets the source volume to 0.03 for this clip, then puts the previous volume back.
        audio.volume = 0.03F;
        audio.PlayOneShot(explosionAudio);
        audio.volume = audioVolume;
    }

    //Clears object references after change scene.
    void OnDestroy() {
        // Drops references to the prefab and plane when this component is destroyed.
        damageSmokeGO = null;
        userPlaneGO = null;
    }
}
