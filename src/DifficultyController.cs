/*
 * Turns one difficulty value into enemy spawn thresholds and behaviour weights. The value lives in
 * a static field, so every instance and subclass shares it. CalculateDifficulty looks up scene
 * objects by name, copies the player's score, flight time and distance, and sets the difficulty
 * from flight time through CalculateEndlessDifficulty. DifficultyProperties then converts the
 * current value into fourteen integer settings exposed through getters. EnemySpawnController calls
 * it before each spawn so the settings follow the latest value, even when another object set that
 * value.
 */
using UnityEngine;

public class DifficultyController : MonoBehaviour {

    /// <summary>
    /// Static, so every DifficultyController and subclass instance reads and writes this same
    /// number through DifficultyPoint. It starts at 0, which selects the lowest band until
    /// CalculateDifficulty first runs.
    /// </summary>
    private static float _difficultyPoint;
    public float DifficultyPoint { get { return _difficultyPoint; } set { _difficultyPoint = value; } }

    /// <summary>
    /// Component references resolved by name in CalculateDifficulty. They are null until that runs,
    /// and they keep their earlier values if a later lookup finds no object.
    /// </summary>
    UserSelections userSelectionsScript2;
    ObjectsAndLists objectAndListsScript2;
    GamePlayController gamePlayControllerScript2;
    GameModeController gameModeControllerScript2;
    GamePlayProperties gamePlayPropertiesScript2;

    /// <summary>
    /// Copied from GamePlayProperties on each CalculateDifficulty call.
    /// </summary>
    private int userScore;
    private int userFlightTime;
    private int userFlightDistance;

    private int selectedGameMode;

    /// <summary>
    /// Rewritten by DifficultyProperties. The fighter and bomber values are cut-offs compared with
    /// rolls of 1..99 in EnemySpawnController.ChooseEnemyPlane. Once a fighter cut-off reaches 100,
    /// the later ones are never tested, because every roll is below 100.
    /// </summary>
    private int enemyFighterPossibility;
    private int enemyBomberPossibility;
    private int enemyFighter0Possibility;
    private int enemyFighter1Possibility;
    private int enemyFighter2Possibility;
    private int enemyFighter3Possibility;
    private int enemyFighter4Possibility;
    private int enemyFighter5Possibility;
    private int enemyBomber0Possibility;
    private int enemyBomber1Possibility;
    private int enemyBomber2Possibility;
    /// <summary>
    /// Behaviour weights copied into the movement components of newly spawned enemies.
    /// </summary>
    private int randomStraigtMoveWeight;
    private int escapeMoveAbility;
    private int kamikazeTrackAbility;

    /// <summary>
    /// Return the values from the most recent DifficultyProperties call, or 0 if it has not run
    /// yet.
    /// </summary>
    public int getEnemyFighterPossibility() { return enemyFighterPossibility; }   
    public int getEnemyBomberPossibility(){ return enemyBomberPossibility; }  
    public int getEnemyFighter0Possibility(){ return enemyFighter0Possibility; }
    public int getEnemyFighter1Possibility() { return enemyFighter1Possibility; }
    public int getEnemyFighter2Possibility(){ return enemyFighter2Possibility; }
    public int getEnemyFighter3Possibility(){ return enemyFighter3Possibility; }
    public int getEnemyFighter4Possibility() { return enemyFighter4Possibility; }
    public int getEnemyFighter5Possibility(){ return enemyFighter5Possibility; }
    public int getEnemyBomber0Possibility(){ return enemyBomber0Possibility; }
    public int getEnemyBomber1Possibility(){ return enemyBomber1Possibility; }
    public int getEnemyBomber2Possibility() { return enemyBomber2Possibility; }
    public int getRandomStraigtMoveWeight() { return randomStraigtMoveWeight; }
    public int getEscapeMoveAbility(){ return escapeMoveAbility; }
    public int getKamikazeTrackAbility(){ return kamikazeTrackAbility; }

    /// <summary>
    /// Static and true by default. EnemySpawnController shortens its spawn interval only while this
    /// is true.
    /// </summary>
    private static bool _increaseDifficultyPoint = true;
    public bool IncreaseDifficultyPoint { get { return _increaseDifficultyPoint; } set { _increaseDifficultyPoint = value; } }

    /// <summary>
    /// Static, so every instance shares it, like the difficulty point.
    /// </summary>
    private static bool _decreaseDifficultyPoint;
    public bool DecreaseDifficultyPoint { get { return _decreaseDifficultyPoint; } set { _decreaseDifficultyPoint = value; } }

    GameObject userSelectionGameObject;
    GameObject gamePlayGO;
    GameObject gamePlayPropertiesGO;

    /// <summary>
    /// Tests the shared value against rising limits in steps of 20, giving thirteen bands. The
    /// first match wins, and 240 or more takes the final block. Every branch assigns all fourteen
    /// fields, so nothing carries over from an earlier band. Example: 150 fails each test until
    /// &lt; 160, so the fighter cut-offs become 25, 35, 75, 100, enemyBomberPossibility is 100, and
    /// the first bomber cut-off is 70.
    /// </summary>
    public void DifficultyProperties()
    {
        // Reads the static value once, so every comparison below tests the same number.
        float difficultyPoint = _difficultyPoint;
        if(difficultyPoint < 20)
        {
            enemyFighterPossibility = 100;
            enemyFighter0Possibility = 85;
            enemyFighter1Possibility = 100;
            enemyFighter2Possibility = 0;
            enemyFighter3Possibility = 0;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 0;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 0;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 70;
            escapeMoveAbility = 0;
            kamikazeTrackAbility = 0;
        }
        else if(difficultyPoint < 40)
        {
            // From 20 on, kamikaze tracking becomes nonzero, and a third fighter type takes rolls
            // 90..99.
            enemyFighterPossibility = 100;
            enemyFighter0Possibility = 75;
            enemyFighter1Possibility = 90;
            enemyFighter2Possibility = 100;
            enemyFighter3Possibility = 0;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 0;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 0;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 60;
            escapeMoveAbility = 0;
            kamikazeTrackAbility = 60;
        }
        else if (difficultyPoint < 60)
        {
            enemyFighterPossibility = 100;
            enemyFighter0Possibility = 60;
            enemyFighter1Possibility = 70;
            enemyFighter2Possibility = 95;
            enemyFighter3Possibility = 100;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 0;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 0;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 50;
            // Escape ability is first nonzero in the 40..59 band.
            escapeMoveAbility = 30;
            kamikazeTrackAbility = 60;
        }
        else if (difficultyPoint < 80)
        {
            enemyFighterPossibility = 100;
            enemyFighter0Possibility = 50;
            enemyFighter1Possibility = 60;
            enemyFighter2Possibility = 90;
            enemyFighter3Possibility = 100;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 0;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 0;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 50;
            escapeMoveAbility = 30;
            kamikazeTrackAbility = 60;
        }
        else if (difficultyPoint < 100)
        {
            enemyFighterPossibility = 100;
            enemyFighter0Possibility = 35;
            enemyFighter1Possibility = 50;
            enemyFighter2Possibility = 85;
            enemyFighter3Possibility = 100;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 0;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 0;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 50;
            escapeMoveAbility = 30;
            kamikazeTrackAbility = 60;
        }
        else if (difficultyPoint < 120)
        {
            enemyFighterPossibility = 100;
            enemyFighter0Possibility = 30;
            enemyFighter1Possibility = 45;
            enemyFighter2Possibility = 85;
            enemyFighter3Possibility = 100;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 0;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 0;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 40;
            escapeMoveAbility = 40;
            kamikazeTrackAbility = 50;
        }
        else if (difficultyPoint < 140)
        {
            // The fighter cut-off drops below 100 from 120 on. Type rolls of 95..99 (5 of the 99
            // possible values) now go to the bomber table.
            enemyFighterPossibility = 95;
            enemyFighter0Possibility = 30;
            enemyFighter1Possibility = 40;
            enemyFighter2Possibility = 90;
            enemyFighter3Possibility = 100;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 100;
            enemyBomber0Possibility = 100;
            enemyBomber1Possibility = 0;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 40;
            escapeMoveAbility = 40;
            kamikazeTrackAbility = 50;
        }
        else if (difficultyPoint < 160)
        {
            enemyFighterPossibility = 95;
            enemyFighter0Possibility = 25;
            enemyFighter1Possibility = 35;
            enemyFighter2Possibility = 75;
            enemyFighter3Possibility = 100;
            enemyFighter4Possibility = 0;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 100;
            enemyBomber0Possibility = 70;
            enemyBomber1Possibility = 30;
            enemyBomber2Possibility = 0;
            randomStraigtMoveWeight = 40;
            escapeMoveAbility = 40;
            kamikazeTrackAbility = 50;
        }
        else if (difficultyPoint < 180)
        {
            enemyFighterPossibility = 90;
            enemyFighter0Possibility = 25;
            enemyFighter1Possibility = 30;
            enemyFighter2Possibility = 60;
            // The fighter3 cut-off falls below 100 here, so plane rolls of 90..99 now reach the
            // fighter4 type.
            enemyFighter3Possibility = 90;
            enemyFighter4Possibility = 100;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 100;
            enemyBomber0Possibility = 60;
            enemyBomber1Possibility = 20;
            enemyBomber2Possibility = 20;
            randomStraigtMoveWeight = 40;
            escapeMoveAbility = 40;
            kamikazeTrackAbility = 50;
        }
        else if (difficultyPoint < 200)
        {
            enemyFighterPossibility = 90;
            enemyFighter0Possibility = 15;
            enemyFighter1Possibility = 20;
            enemyFighter2Possibility = 50;
            enemyFighter3Possibility = 75;
            enemyFighter4Possibility = 100;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 100;
            enemyBomber0Possibility = 40;
            enemyBomber1Possibility = 40;
            enemyBomber2Possibility = 20;
            randomStraigtMoveWeight = 40;
            escapeMoveAbility = 40;
            kamikazeTrackAbility = 50;
        }
        else if (difficultyPoint < 220)
        {
            enemyFighterPossibility = 90;
            enemyFighter0Possibility = 20;
            enemyFighter1Possibility = 25;
            enemyFighter2Possibility = 50;
            enemyFighter3Possibility = 75;
            enemyFighter4Possibility = 100;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 100;
            enemyBomber0Possibility = 30;
            enemyBomber1Possibility = 50;
            enemyBomber2Possibility = 20;
            randomStraigtMoveWeight = 40;
            escapeMoveAbility = 50;
            kamikazeTrackAbility = 40;
        }
        else if (difficultyPoint < 240)
        {
            enemyFighterPossibility = 90;
            enemyFighter0Possibility = 25;
            enemyFighter1Possibility = 30;
            enemyFighter2Possibility = 60;
            enemyFighter3Possibility = 75;
            enemyFighter4Possibility = 100;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 100;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 60;
            enemyBomber2Possibility = 40;
            randomStraigtMoveWeight = 40;
            escapeMoveAbility = 50;
            kamikazeTrackAbility = 40;
        }
        else
        {
            enemyFighterPossibility = 80;
            enemyFighter0Possibility = 25;
            enemyFighter1Possibility = 30;
            enemyFighter2Possibility = 65;
            enemyFighter3Possibility = 75;
            enemyFighter4Possibility = 100;
            enemyFighter5Possibility = 0;
            enemyBomberPossibility = 100;
            enemyBomber0Possibility = 0;
            enemyBomber1Possibility = 10;
            enemyBomber2Possibility = 90;
            randomStraigtMoveWeight = 30;
            escapeMoveAbility = 50;
            kamikazeTrackAbility = 40;
        }
    }

    /// <summary>
    /// Refreshes the difficulty from game state and returns it. The lookups use exact object names.
    /// The GamePlayProperties lookup and userSelectionsScript2 are used without checks. Objects
    /// named GamePlayProperties and UserSelection must therefore exist, or have existed on an
    /// earlier call, or a NullReferenceException follows.
    /// </summary>
    public float CalculateDifficulty()
    {
        userSelectionGameObject = GameObject.Find("UserSelection");
        if (userSelectionGameObject != null)
        {
            userSelectionsScript2 = userSelectionGameObject.GetComponent(typeof(UserSelections)) as UserSelections;
            objectAndListsScript2 = userSelectionGameObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
        }

        gamePlayGO = GameObject.Find("GamePlay");
        if (gamePlayGO != null)
        {
            gamePlayControllerScript2 = gamePlayGO.GetComponent(typeof(GamePlayController)) as GamePlayController;
            gameModeControllerScript2 = gamePlayGO.GetComponent(typeof(GameModeController)) as GameModeController;
        }

        gamePlayPropertiesGO = GameObject.Find("GamePlayProperties");
        gamePlayPropertiesScript2 = gamePlayPropertiesGO.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;

        selectedGameMode = userSelectionsScript2.getSelectedGameMode();
        userScore = gamePlayPropertiesScript2.getUserScore();
        userFlightTime = gamePlayPropertiesScript2.getUserFlightTime();
        userFlightDistance = gamePlayPropertiesScript2.getUserFlightDistance();

        // Must run after the copies above, because it works from userFlightTime. The value it
        // stores is the one returned.
        CalculateEndlessDifficulty();
        return _difficultyPoint;
    }

    /// <summary>
    /// Maps flight time in 15-second bands to 18, 36, 54 and 72, then to steps of 20 from 92 to
    /// 232, and to 250 from 180 seconds on. Example: 50 seconds is below 60 and gives 72, which
    /// DifficultyProperties places in the 60..79 band. The result is never below 18, so after the
    /// first call the lowest band covers only the first 15 seconds.
    /// </summary>
    private void CalculateEndlessDifficulty()
    {
        int scorePoint;
        if (userScore < 50)
            scorePoint = 0;
        else if (userScore < 100)
            scorePoint = 2;
        else if (userScore < 200)
            scorePoint = 4;
        else if (userScore < 300)
            scorePoint = 6;
        else
            scorePoint = 20;

        int timePoint;
        if (userFlightTime < 15)
            timePoint = 18;
        else if (userFlightTime < 30)
            timePoint = 36;
        else if (userFlightTime < 45)
            timePoint = 54;
        else if (userFlightTime < 60)
            timePoint = 72;
        else if (userFlightTime < 75)
            timePoint = 92;
        else if (userFlightTime < 90)
            timePoint = 112;
        else if (userFlightTime < 105)
            timePoint = 132;
        else if (userFlightTime < 120)
            timePoint = 152;
        else if (userFlightTime < 135)
            timePoint = 172;
        else if (userFlightTime < 150)
            timePoint = 192;
        else if (userFlightTime < 165)
            timePoint = 212;
        else if (userFlightTime < 180)
            timePoint = 232;
        else
            timePoint = 250;

        // Writes through the property into the static field, so every instance sees the new value
        // at once.
        this.DifficultyPoint = timePoint;
    }
}
