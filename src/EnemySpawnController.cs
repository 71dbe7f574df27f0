/*
 * Moves a spawn point forward each unpaused frame and creates one enemy plane whenever a
 * randomised countdown runs out. It extends DifficultyController and so reads the shared static
 * difficulty. Before each spawn it calls DifficultyProperties. ChooseEnemyPlane then turns two
 * random rolls into a plane number, and InstantiateEnemy clones the matching prefab. It attaches a
 * movement component and sets weapons, armor, points and the pickup drop table. The interval
 * starts at 3 seconds plus up to 1.2 random and shrinks toward 2 while IncreaseDifficultyPoint is
 * true.
 */
using UnityEngine;
using System;

public class EnemySpawnController : DifficultyController {

    /// <summary>
    /// Base interval between spawns. Update lowers it from 3.0 toward 2.0.
    /// </summary>
    private float spawnTime;
    /// <summary>
    /// Upper bound of the random extra time added to each interval.
    /// </summary>
    private float spawnTimeRandom;
    /// <summary>
    /// Countdown to the next spawn, reduced by frame time.
    /// </summary>
    private float spawnTimer;

    ObjectsAndLists objectsAndListsScript;

    /// <summary>
    /// A single System.Random, created in Start, serves every plane, position and weapon roll. The
    /// upper bound of Next is exclusive, so Next(1, 100) gives 1..99.
    /// </summary>
    private System.Random randomNumberGenerator;

    void Awake()
    {
        // Awake runs before Start, while spawnTime and spawnTimeRandom are still 0, so this leaves
        // spawnTimer at 0. Start then sets it to 0 again.
        ResetSpawnTimer();
    }

    void Start()
    {
        // With spawnTimer at 0, the first unpaused Update spawns at once. Later intervals use
        // spawnTime plus up to spawnTimeRandom.
        spawnTime = 3.0f;
        spawnTimer = 0f;
        spawnTimeRandom = 1.2f;

        // An object named UserSelection carrying ObjectsAndLists must exist. Update needs it for
        // pause state, player speed and the enemy prefab list.
        GameObject objectsAndListObject = GameObject.Find("UserSelection");
        objectsAndListsScript = objectsAndListObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
        randomNumberGenerator = new System.Random();
    }

    void Update()
    {
        // While paused, nothing moves or spawns and the countdown does not advance.
        if (!objectsAndListsScript.getGamePaused())
        {
            // Lowered per frame, not per second. From 3.0 it takes about 125 frames to reach 2.0,
            // after which the limit stops it. It does not shrink while the shared
            // IncreaseDifficultyPoint flag is false.
            if (spawnTime > 2.0f && IncreaseDifficultyPoint)
                spawnTime -= 0.008f;

            Vector3 enemySpawnPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            // Advances the spawn point on z by 65 units per second, plus the player's plane speed
            // added once per frame.
            enemySpawnPosition.z += 65 * Time.deltaTime + objectsAndListsScript.getUserPlaneSpeed();
            transform.position = new Vector3(enemySpawnPosition.x, enemySpawnPosition.y, enemySpawnPosition.z);

            if (spawnTimer > 0)
                spawnTimer -= Time.deltaTime;
            else
            {
                spawnTimer = 0;

                // Gives -24..23. InstantiateEnemy multiplies it by 5, so x ranges from -120 to 115
                // in steps of 5.
                int enemySpawnPositionX = randomNumberGenerator.Next(-24, 24);

                // Refreshes the inherited thresholds and weights from the current shared
                // difficulty, so the choice and configuration below use its band.
                DifficultyProperties();
                InstantiateEnemy(ChooseEnemyPlane(), enemySpawnPositionX);
                ResetSpawnTimer();
            }

        }
    }

    void ResetSpawnTimer()
    {
        // Unity's float Random.Range includes both ends. With the starting values the next spawn
        // comes 3.0 to 4.2 seconds later, and about 2.0 to 3.2 once spawnTime reaches its limit.
        spawnTimer = spawnTime + UnityEngine.Random.Range(0f, spawnTimeRandom);
    }

    void GameOver()
    {
        // Destroying the spawner's own object stops its Update, so no further enemies appear.
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Makes two independent rolls of 1..99. The type roll chooses the fighter table if it is below
    /// the fighter cut-off, otherwise the bomber table. The plane roll is then tested against that
    /// table's cut-offs. Fighters give 0 to 4 and bombers give 6 or 7. Example in the 140..159
    /// band: a type roll of 97 is not below 95, so a bomber; a plane roll of 50 is below 70, so 6.
    /// A type roll of 12 with a plane roll of 30 gives fighter 1, since 30 is not below 25 but is
    /// below 35.
    /// </summary>
    private int ChooseEnemyPlane()
    {
        int planePossibility = randomNumberGenerator.Next(1, 100);
        int planeTypePossibility = randomNumberGenerator.Next(1, 100);
        
        // With a cut-off of 100 every roll passes, so bombers appear only once the band sets this
        // below 100.
        if (planeTypePossibility < getEnemyFighterPossibility()) 
        {
            // Any roll that passes the fighter3 test falls through to 4.
            if (planePossibility < getEnemyFighter0Possibility())
                return 0;
            else if (planePossibility < getEnemyFighter1Possibility())
                return 1;
            else if (planePossibility < getEnemyFighter2Possibility())
                return 2;
            else if (planePossibility < getEnemyFighter3Possibility())
                return 3;
            else if (planePossibility < getEnemyFighter4Possibility())
                return 4;
            else
                return 4;
        }
        else
        {
            // A roll below the bomber0 cut-off gives 6, and every other roll gives 7.
            if (planePossibility < getEnemyBomber0Possibility())
                return 6;
            else if (planePossibility < getEnemyBomber1Possibility())
                return 7;
            else
                return 7;
        }

    }

    /// <summary>
    /// Builds the enemy for a plane number from ChooseEnemyPlane. Numbers without a branch, such as
    /// 5, create nothing. Each branch clones a prefab from the enemy list: index 0 for planes 0 and
    /// 1, index 1 for 2 to 4, index 2 for 6 and 7. The clone sits at the spawner's y and z, rotated
    /// -90 degrees about y. The branch adds a movement component by type name and sets
    /// EnemyPlaneController and BoxCreator values. The prefab must already carry those two
    /// components.
    /// </summary>
    private void InstantiateEnemy(int planeNumber, int randomXPos)
    {
        if (planeNumber == 0)
        {
            GameObject enemyObject = Instantiate(objectsAndListsScript.getEnemyPlaneGameObjectList()[0], new Vector3(randomXPos * 5, transform.position.y, transform.position.z), Quaternion.Euler(0, -90, 0)) as GameObject;
            bool machineGunEnemy = false;
            bool missileEnemy = false;

            RandomEnemyMove enemyMoveComponent1 = enemyObject.AddComponent("RandomEnemyMove") as RandomEnemyMove;
            // Rolls of 1..9 (9 of the 99 values) give this plane a machine gun. It never gets
            // missiles.
            int ranEnemyFeature = randomNumberGenerator.Next(1, 100);
            if (ranEnemyFeature < 10)
                machineGunEnemy = true;
            else
                machineGunEnemy = false;
            // Uses the straight-move weight from the band DifficultyProperties chose just before
            // this call.
            enemyMoveComponent1.setRandomStraigtMoveWeight(getRandomStraigtMoveWeight());
            enemyMoveComponent1.setEnemySpeed(250.0f);

            EnemyPlaneController enemyPlaneControllerScript1 = enemyObject.GetComponent("EnemyPlaneController") as EnemyPlaneController;
            enemyPlaneControllerScript1.setEnemyArmor(40);
            enemyPlaneControllerScript1.setEnemyPoint(10);
            enemyPlaneControllerScript1.setMachineGunFeature(machineGunEnemy);
            enemyPlaneControllerScript1.setMissileFeature(missileEnemy);
            // Movement type 0 matches the RandomEnemyMove component added above. Other branches
            // pass 1 with KamikazeEnemyMove and 2 with EscapeWeaponEnemyMove.
            enemyPlaneControllerScript1.setMovementType(0);

            BoxCreator boxCreatorScript1 = enemyObject.GetComponent(typeof(BoxCreator)) as BoxCreator;
            // In every branch these possibility values rise from cash to destroy-all and end at
            // 100. Later branches start lower: 95 for planes 0 and 1, down to 74 for plane 7.
            boxCreatorScript1.setAddCashPossibility(95);
            boxCreatorScript1.setAddHealthPossibility(96);
            boxCreatorScript1.setAddBullionPossibility(96);
            boxCreatorScript1.setAddSecondsOrLifePossibility(98);
            boxCreatorScript1.setCashMagnetPossibility(98);
            boxCreatorScript1.setAddAmmoPossibility(98);
            boxCreatorScript1.setInvulnerabilityPossibility(98);
            boxCreatorScript1.setDestroyAllPossibility(100);

            // Amounts granted by each pickup type. Planes 0 and 1 have identical tables, and only
            // the bombers set a nonzero bullion amount.
            boxCreatorScript1.setAddCashAmount(2);
            boxCreatorScript1.setAddBullionAmount(0);
            boxCreatorScript1.setAddSecondsAmount(5);
            boxCreatorScript1.setAddLifeAmount(1);
            boxCreatorScript1.setAddMachineGunAmmoAmount(100);
            boxCreatorScript1.setAddMissileAmmoAmount(3);
            boxCreatorScript1.setAddGuidedMissileAmmoAmount(2);
            boxCreatorScript1.setDestroyAllAmount(10);
            boxCreatorScript1.setCashMagnetAmount(10);
            boxCreatorScript1.setInvulnerabilityAmount(10);
        }
        else if (planeNumber == 1)
        {
            GameObject enemyObject = Instantiate(objectsAndListsScript.getEnemyPlaneGameObjectList()[0], new Vector3(randomXPos * 5, transform.position.y, transform.position.z), Quaternion.Euler(0, -90, 0)) as GameObject;
            bool machineGunEnemy = false;
            bool missileEnemy = false;

            // Uses the same prefab and machine-gun roll as plane 0, but with kamikaze movement at
            // speed 300. Its tracking ability comes from the current band.
            KamikazeEnemyMove enemyMoveComponent2 = enemyObject.AddComponent("KamikazeEnemyMove") as KamikazeEnemyMove;
            int ranEnemyFeature = randomNumberGenerator.Next(1, 100);
            if (ranEnemyFeature < 10)
                machineGunEnemy = true;
            else
                machineGunEnemy = false;
            enemyMoveComponent2.setKamikazeTrackAbility(getKamikazeTrackAbility());
            enemyMoveComponent2.setEnemySpeed(300.0f);

            EnemyPlaneController enemyPlaneControllerScript2 = enemyObject.GetComponent("EnemyPlaneController") as EnemyPlaneController;
            enemyPlaneControllerScript2.setEnemyArmor(40);
            enemyPlaneControllerScript2.setEnemyPoint(10);
            enemyPlaneControllerScript2.setMachineGunFeature(machineGunEnemy);
            enemyPlaneControllerScript2.setMissileFeature(missileEnemy);
            enemyPlaneControllerScript2.setMovementType(1);

            BoxCreator boxCreatorScript2 = enemyObject.GetComponent(typeof(BoxCreator)) as BoxCreator;
            boxCreatorScript2.setAddCashPossibility(95);
            boxCreatorScript2.setAddHealthPossibility(96);
            boxCreatorScript2.setAddBullionPossibility(96);
            boxCreatorScript2.setAddSecondsOrLifePossibility(98);
            boxCreatorScript2.setCashMagnetPossibility(98);
            boxCreatorScript2.setAddAmmoPossibility(98);
            boxCreatorScript2.setInvulnerabilityPossibility(98);
            boxCreatorScript2.setDestroyAllPossibility(100);

            boxCreatorScript2.setAddCashAmount(2);
            boxCreatorScript2.setAddBullionAmount(0);
            boxCreatorScript2.setAddSecondsAmount(5);
            boxCreatorScript2.setAddLifeAmount(1);
            boxCreatorScript2.setAddMachineGunAmmoAmount(100);
            boxCreatorScript2.setAddMissileAmmoAmount(3);
            boxCreatorScript2.setAddGuidedMissileAmmoAmount(2);
            boxCreatorScript2.setDestroyAllAmount(10);
            boxCreatorScript2.setCashMagnetAmount(10);
            boxCreatorScript2.setInvulnerabilityAmount(10);
        }
        else if (planeNumber == 2)
        {
            // Planes 2 to 4 share prefab index 1 and always carry a machine gun. They differ in
            // movement, speed, armor and missiles.
            GameObject enemyObject = Instantiate(objectsAndListsScript.getEnemyPlaneGameObjectList()[1], new Vector3(randomXPos * 5, transform.position.y, transform.position.z), Quaternion.Euler(0, -90, 0)) as GameObject;
            bool machineGunEnemy = true;
            bool missileEnemy = false;

            RandomEnemyMove enemyMoveComponent3 = enemyObject.AddComponent("RandomEnemyMove") as RandomEnemyMove;
            int ranEnemyFeature = randomNumberGenerator.Next(1, 100);
            // Rolls of 1..69 (69 of the 99 values) add missiles.
            if (ranEnemyFeature < 70)
                missileEnemy = true;
            else
                missileEnemy = false;
            enemyMoveComponent3.setRandomStraigtMoveWeight(getRandomStraigtMoveWeight());
            enemyMoveComponent3.setEnemySpeed(600.0f);

            EnemyPlaneController enemyPlaneControllerScript3 = enemyObject.GetComponent("EnemyPlaneController") as EnemyPlaneController;
            enemyPlaneControllerScript3.setEnemyArmor(60);
            enemyPlaneControllerScript3.setEnemyPoint(20);
            enemyPlaneControllerScript3.setMachineGunFeature(machineGunEnemy);
            enemyPlaneControllerScript3.setMissileFeature(missileEnemy);
            enemyPlaneControllerScript3.setMovementType(0);

            BoxCreator boxCreatorScript3 = enemyObject.GetComponent(typeof(BoxCreator)) as BoxCreator;
            boxCreatorScript3.setAddCashPossibility(90);
            boxCreatorScript3.setAddHealthPossibility(92);
            boxCreatorScript3.setAddBullionPossibility(92);
            boxCreatorScript3.setAddSecondsOrLifePossibility(94);
            boxCreatorScript3.setCashMagnetPossibility(96);
            boxCreatorScript3.setAddAmmoPossibility(96);
            boxCreatorScript3.setInvulnerabilityPossibility(97);
            boxCreatorScript3.setDestroyAllPossibility(100);

            boxCreatorScript3.setAddCashAmount(4);
            boxCreatorScript3.setAddBullionAmount(0);
            boxCreatorScript3.setAddSecondsAmount(5);
            boxCreatorScript3.setAddLifeAmount(1);
            boxCreatorScript3.setAddMachineGunAmmoAmount(100);
            boxCreatorScript3.setAddMissileAmmoAmount(4);
            boxCreatorScript3.setAddGuidedMissileAmmoAmount(2);
            boxCreatorScript3.setDestroyAllAmount(10);
            boxCreatorScript3.setCashMagnetAmount(10);
            boxCreatorScript3.setInvulnerabilityAmount(10);
        }
        else if (planeNumber == 3)
        {
            GameObject enemyObject = Instantiate(objectsAndListsScript.getEnemyPlaneGameObjectList()[1], new Vector3(randomXPos * 5, transform.position.y, transform.position.z), Quaternion.Euler(0, -90, 0)) as GameObject;
            bool machineGunEnemy = true;
            bool missileEnemy = true;

            // The only branch that adds EscapeWeaponEnemyMove. It receives both the escape ability
            // and the straight-move weight and uses movement type 2.
            EscapeWeaponEnemyMove enemyMoveComponent4 = enemyObject.AddComponent("EscapeWeaponEnemyMove") as EscapeWeaponEnemyMove;
            enemyMoveComponent4.setEscapeMoveAbility(getEscapeMoveAbility());
            enemyMoveComponent4.setRandomStraigtMoveWeight(getRandomStraigtMoveWeight());
            enemyMoveComponent4.setEnemySpeed(700.0f);

            EnemyPlaneController enemyPlaneControllerScript4 = enemyObject.GetComponent("EnemyPlaneController") as EnemyPlaneController;
            enemyPlaneControllerScript4.setEnemyArmor(80);
            enemyPlaneControllerScript4.setEnemyPoint(30);
            enemyPlaneControllerScript4.setMachineGunFeature(machineGunEnemy);
            enemyPlaneControllerScript4.setMissileFeature(missileEnemy);
            enemyPlaneControllerScript4.setMovementType(2);

            BoxCreator boxCreatorScript4 = enemyObject.GetComponent(typeof(BoxCreator)) as BoxCreator;
            boxCreatorScript4.setAddCashPossibility(88);
            boxCreatorScript4.setAddHealthPossibility(90);
            boxCreatorScript4.setAddBullionPossibility(90);
            boxCreatorScript4.setAddSecondsOrLifePossibility(92);
            boxCreatorScript4.setCashMagnetPossibility(94);
            boxCreatorScript4.setAddAmmoPossibility(96);
            boxCreatorScript4.setInvulnerabilityPossibility(97);
            boxCreatorScript4.setDestroyAllPossibility(100);

            boxCreatorScript4.setAddCashAmount(4);
            boxCreatorScript4.setAddBullionAmount(0);
            boxCreatorScript4.setAddSecondsAmount(5);
            boxCreatorScript4.setAddLifeAmount(1);
            boxCreatorScript4.setAddMachineGunAmmoAmount(100);
            boxCreatorScript4.setAddMissileAmmoAmount(4);
            boxCreatorScript4.setAddGuidedMissileAmmoAmount(2);
            boxCreatorScript4.setDestroyAllAmount(10);
            boxCreatorScript4.setCashMagnetAmount(10);
            boxCreatorScript4.setInvulnerabilityAmount(10);
        }
        else if (planeNumber == 4)
        {
            GameObject enemyObject = Instantiate(objectsAndListsScript.getEnemyPlaneGameObjectList()[1], new Vector3(randomXPos * 5, transform.position.y, transform.position.z), Quaternion.Euler(0, -90, 0)) as GameObject;
            bool machineGunEnemy = true;
            bool missileEnemy = true;

            // Kamikaze movement at speed 800, the highest of any branch, with both weapons fixed
            // on.
            KamikazeEnemyMove enemyMoveComponent5 = enemyObject.AddComponent("KamikazeEnemyMove") as KamikazeEnemyMove;
            enemyMoveComponent5.setKamikazeTrackAbility(getKamikazeTrackAbility());
            enemyMoveComponent5.setEnemySpeed(800.0f);

            EnemyPlaneController enemyPlaneControllerScript5 = enemyObject.GetComponent("EnemyPlaneController") as EnemyPlaneController;
            enemyPlaneControllerScript5.setEnemyArmor(60);
            enemyPlaneControllerScript5.setEnemyPoint(20);
            enemyPlaneControllerScript5.setMachineGunFeature(machineGunEnemy);
            enemyPlaneControllerScript5.setMissileFeature(missileEnemy);
            enemyPlaneControllerScript5.setMovementType(1);

            BoxCreator boxCreatorScript5 = enemyObject.GetComponent(typeof(BoxCreator)) as BoxCreator;
            boxCreatorScript5.setAddCashPossibility(87);
            boxCreatorScript5.setAddHealthPossibility(90);
            boxCreatorScript5.setAddBullionPossibility(91);
            boxCreatorScript5.setAddSecondsOrLifePossibility(93);
            boxCreatorScript5.setCashMagnetPossibility(95);
            boxCreatorScript5.setAddAmmoPossibility(97);
            boxCreatorScript5.setInvulnerabilityPossibility(98);
            boxCreatorScript5.setDestroyAllPossibility(100);

            boxCreatorScript5.setAddCashAmount(4);
            boxCreatorScript5.setAddBullionAmount(0);
            boxCreatorScript5.setAddSecondsAmount(5);
            boxCreatorScript5.setAddLifeAmount(1);
            boxCreatorScript5.setAddMachineGunAmmoAmount(100);
            boxCreatorScript5.setAddMissileAmmoAmount(6);
            boxCreatorScript5.setAddGuidedMissileAmmoAmount(2);
            boxCreatorScript5.setDestroyAllAmount(10);
            boxCreatorScript5.setCashMagnetAmount(10);
            boxCreatorScript5.setInvulnerabilityAmount(10);
        }
        else if (planeNumber == 6)
        {
            // Bombers use prefab index 2, both weapons, armor 120 and 80 points, and are marked
            // through setIsBomber. This one moves randomly at speed 100.
            GameObject enemyObject = Instantiate(objectsAndListsScript.getEnemyPlaneGameObjectList()[2], new Vector3(randomXPos * 5, transform.position.y, transform.position.z), Quaternion.Euler(0, -90, 0)) as GameObject;
            bool machineGunEnemy = true;
            bool missileEnemy = true;
            
            RandomEnemyMove enemyMoveComponent6 = enemyObject.AddComponent("RandomEnemyMove") as RandomEnemyMove;
            enemyMoveComponent6.setRandomStraigtMoveWeight(getRandomStraigtMoveWeight());
            enemyMoveComponent6.setEnemySpeed(100.0f);

            EnemyPlaneController enemyPlaneControllerScript6 = enemyObject.GetComponent("EnemyPlaneController") as EnemyPlaneController;
            enemyPlaneControllerScript6.setEnemyArmor(120);
            enemyPlaneControllerScript6.setEnemyPoint(80);
            enemyPlaneControllerScript6.setMachineGunFeature(machineGunEnemy);
            enemyPlaneControllerScript6.setMissileFeature(missileEnemy);
            enemyPlaneControllerScript6.setIsBomber(true);
            enemyPlaneControllerScript6.setMovementType(0);

            BoxCreator boxCreatorScript6 = enemyObject.GetComponent(typeof(BoxCreator)) as BoxCreator;
            boxCreatorScript6.setAddCashPossibility(79);
            boxCreatorScript6.setAddHealthPossibility(81);
            boxCreatorScript6.setAddBullionPossibility(83);
            boxCreatorScript6.setAddSecondsOrLifePossibility(86);
            boxCreatorScript6.setCashMagnetPossibility(90);
            boxCreatorScript6.setAddAmmoPossibility(95);
            boxCreatorScript6.setInvulnerabilityPossibility(97);
            boxCreatorScript6.setDestroyAllPossibility(100);

            boxCreatorScript6.setAddCashAmount(5);
            boxCreatorScript6.setAddBullionAmount(1);
            boxCreatorScript6.setAddSecondsAmount(5);
            boxCreatorScript6.setAddLifeAmount(1);
            boxCreatorScript6.setAddMachineGunAmmoAmount(100);
            boxCreatorScript6.setAddMissileAmmoAmount(8);
            boxCreatorScript6.setAddGuidedMissileAmmoAmount(4);
            boxCreatorScript6.setDestroyAllAmount(10);
            boxCreatorScript6.setCashMagnetAmount(10);
            boxCreatorScript6.setInvulnerabilityAmount(10);
        }
        else if (planeNumber == 7)
        {
            GameObject enemyObject = Instantiate(objectsAndListsScript.getEnemyPlaneGameObjectList()[2], new Vector3(randomXPos * 5, transform.position.y, transform.position.z), Quaternion.Euler(0, -90, 0)) as GameObject;
            bool machineGunEnemy = true;
            bool missileEnemy = true;

            // Tracks like a kamikaze at speed 150. Its drop amounts are the largest here: 6 cash
            // and 150 machine-gun ammo.
            KamikazeEnemyMove enemyMoveComponent7 = enemyObject.AddComponent("KamikazeEnemyMove") as KamikazeEnemyMove;
            enemyMoveComponent7.setKamikazeTrackAbility(getKamikazeTrackAbility());
            enemyMoveComponent7.setEnemySpeed(150.0f);

            EnemyPlaneController enemyPlaneControllerScript7 = enemyObject.GetComponent("EnemyPlaneController") as EnemyPlaneController;
            enemyPlaneControllerScript7.setEnemyArmor(120);
            enemyPlaneControllerScript7.setEnemyPoint(80);
            enemyPlaneControllerScript7.setMachineGunFeature(machineGunEnemy);
            enemyPlaneControllerScript7.setMissileFeature(missileEnemy);
            enemyPlaneControllerScript7.setIsBomber(true);
            enemyPlaneControllerScript7.setMovementType(1);

            BoxCreator boxCreatorScript7 = enemyObject.GetComponent(typeof(BoxCreator)) as BoxCreator;
            boxCreatorScript7.setAddCashPossibility(74);
            boxCreatorScript7.setAddHealthPossibility(77);
            boxCreatorScript7.setAddBullionPossibility(82);
            boxCreatorScript7.setAddSecondsOrLifePossibility(85);
            boxCreatorScript7.setCashMagnetPossibility(90);
            boxCreatorScript7.setAddAmmoPossibility(95);
            boxCreatorScript7.setInvulnerabilityPossibility(97);
            boxCreatorScript7.setDestroyAllPossibility(100);

            boxCreatorScript7.setAddCashAmount(6);
            boxCreatorScript7.setAddBullionAmount(1);
            boxCreatorScript7.setAddSecondsAmount(5);
            boxCreatorScript7.setAddLifeAmount(1);
            boxCreatorScript7.setAddMachineGunAmmoAmount(150);
            boxCreatorScript7.setAddMissileAmmoAmount(8);
            boxCreatorScript7.setAddGuidedMissileAmmoAmount(4);
            boxCreatorScript7.setDestroyAllAmount(10);
            boxCreatorScript7.setCashMagnetAmount(10);
            boxCreatorScript7.setInvulnerabilityAmount(10);
        }
    }
}
