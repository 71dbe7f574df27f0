using UnityEngine;

// this script is game over full screen gui script. 
/* GUIUniversal class contain setGUIUniversalProperties() method to determine height and width */
public class GameOverGUI : GUIUniversal {

    // readonlyscript storage single in all game
    ObjectsAndLists objectsAndListsScript;
    UserSelections userSelectionsScript;
    GamePlayProperties gamePlayPropertiesScript;
    GUIObjects guiObjectsScript;
    // script storage
    int screenWidth, screenHeight;

    // script colorss
    Color32 labelColor;
    Color32 userScoreColor;
    Color32 newScoreColor;
    Color32 orangeColor;
    Color32 whiteColor;
    Color32 yellowColor;

    // if gameCenter is not active, set true
    bool gameCenterBool;

    // clip stoarage for voice
    public AudioClip buttonClickAudio;
    public AudioClip sceneAudio;

    // getGUIProperties. seperate topleft, topmiddle, top right column
    // with this values draw label to determine properties
    Vector2 leftColumnSize;
    Vector2 middleColumnSize;
    Vector2 rightColumnSize;

    // gui style storage. determine gui font and button background textures
    GUIStyle highLabelStyle;
    GUIStyle scoreLabelStyle;
    GUIStyle userScoreLabelStyle;
    GUIStyle nameLabelStyle;
    GUIStyle resultStyle; 
    GUIStyle nextButtonStyle;

    // Use this for initialization
    void Start() {
        // play sound
        audio.PlayOneShot(sceneAudio);

        // set common used colors
        orangeColor = new Color32(255, 120, 0, 255);
        whiteColor = new Color32(255, 255, 255, 255);
        yellowColor = new Color32(255, 222, 0, 255);

        // get screen width and height
        screenWidth = Screen.width;
        screenHeight = Screen.height;

        // fill player prefs scripts with references
        GameObject userSelectionsGO = GameObject.Find("UserSelection");
        if (userSelectionsGO != null) {
            objectsAndListsScript = userSelectionsGO.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
            userSelectionsScript = userSelectionsGO.GetComponent(typeof(UserSelections)) as UserSelections;
            guiObjectsScript = userSelectionsGO.GetComponent(typeof(GUIObjects)) as GUIObjects;
        }

        // GUI VERY IMPORT TO RESIZE GUI SIZE
        // get gameplay prop script for game score score
        GameObject gamePlayPropertiesObject = GameObject.Find("GamePlayProperties");
        gamePlayPropertiesScript = gamePlayPropertiesObject.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;

        //determine left, middle, right column size
        leftColumnSize = new Vector2(
            Screen.width * 0.5f / 3f,
            Screen.height / 7f);
        middleColumnSize = new Vector2(
            Screen.width * 1.5f / 3f,
            Screen.height / 7f);
        rightColumnSize = new Vector2(
            Screen.width / 3f,
            Screen.height / 7f);

        // set next button and backgroundd textures
        nextButtonStyle = NextButtonStyle;
        nextButtonStyle.normal.background = WarnButtonTexture;
        nextButtonStyle.active.background = WarnButtonClickedTexture;

        // get local gui styles
        highLabelStyle = MiddleRightStyle;
        highLabelStyle.normal.textColor = Color.red;
        nameLabelStyle = MiddleLeftStyle;
        nameLabelStyle.normal.textColor = Color.white;
        scoreLabelStyle = MiddleLeftStyle;
        resultStyle = MiddleLeftStyle;
        resultStyle.normal.textColor = orangeColor;
        userScoreLabelStyle = MiddleLeftStyle;
        userScoreLabelStyle.normal.textColor = orangeColor;

        // declare font size counter
        int fontSize = 5;
        // The font size starts at 5 and grows until "Destroyed Enemy" reaches 80% of the middle
        // column's height or width. On 1920x1080 that is about 768x123 pixels.
        highLabelStyle.fontSize = fontSize;

        // lightweight checker to determine fonts size
        // drawn high text is reference to determine font size
        while (highLabelStyle.CalcSize(new GUIContent("Destroyed Enemy")).y < middleColumnSize.y * 0.8f
            && highLabelStyle.CalcSize(new GUIContent("Destroyed Enemy")).x < middleColumnSize.x * 0.8f) {
            // increase counter if gui style does not fit borders
            fontSize++;
            // set gui style with counter
            highLabelStyle.fontSize = fontSize;
        }

        // set font size
        nameLabelStyle.fontSize = fontSize;
        resultStyle.fontSize = fontSize;

        // score label and user score and next button is bigger than other two label, which 'high' and 'user earned money'
        scoreLabelStyle.fontSize = fontSize + 6;
        userScoreLabelStyle.fontSize = scoreLabelStyle.fontSize;
        highLabelStyle.fontSize = scoreLabelStyle.fontSize;
        nextButtonStyle.fontSize = scoreLabelStyle.fontSize;
 
        // log screen to google analytics
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen("Game Over");
        }
    }

    // Update is called once per frame
    void Update() {

    }

    // draw gui ui for screen
    void OnGUI() {
        // set background texture
        Rect backgroundRect = new Rect(
            0, 0,
            Screen.width,    // width of the texture
            Screen.height    // height of the texture
        );
        // The background is drawn first so that every label drawn after it appears on top.
        GUI.DrawTexture(backgroundRect, GameOverBGTexture);

        // score high label draw
        Rect highLabel = new Rect(
            Screen.width * 0.225f / 3f,
            Screen.height / 7f,
            leftColumnSize.x,
            leftColumnSize.y
        );
        if (gamePlayPropertiesScript.getNewHighScore()) {
            GUI.Label(highLabel, "HIGH", highLabelStyle);
        }

        // above score label
        Rect userScoreLabel = new Rect(
            Screen.width * 0.75f / 3f,
            Screen.height / 7f,
            middleColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(userScoreLabel, "Score", scoreLabelStyle);

        // above user score
        Rect userNewScore = new Rect(
            Screen.width * 2.1f / 3f,
            Screen.height / 7f,
            rightColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(userNewScore, gamePlayPropertiesScript.getUserScore().ToString(), userScoreLabelStyle);
        
        // user money value and label
        Rect moneyNameLabel = new Rect(
            userScoreLabel.x,
            Screen.height * 2 / 7f,
            middleColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(moneyNameLabel, "Money", nameLabelStyle);
        Rect userEarnedMoney = new Rect(
            userNewScore.x,
            Screen.height * 2 / 7f,
            rightColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(userEarnedMoney, gamePlayPropertiesScript.getUserEarnedMoney().ToString(), resultStyle);
        
        // destroyed enemy plane label and value
        Rect destroyedEnemyNameLabel = new Rect(
            userScoreLabel.x,
            Screen.height * 3 / 7f,
            middleColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(destroyedEnemyNameLabel, "Destroyed Enemy", nameLabelStyle);
        Rect destroyedEnemy = new Rect(
            userNewScore.x,
            Screen.height * 3 / 7f,
            rightColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(destroyedEnemy, gamePlayPropertiesScript.getUserDestroyedEnemy().ToString(), resultStyle);

        // distance label and values
        Rect distanceNameLabel = new Rect(
            userScoreLabel.x,
            Screen.height * 4 / 7f,
            middleColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(distanceNameLabel, "Distance(km)", nameLabelStyle);
        // the flight distance is in metres, shown in km
        float distance = gamePlayPropertiesScript.getUserFlightDistance() / 1000f;
        Rect distanceRect = new Rect(
            userNewScore.x,
            Screen.height * 4 / 7f,
            rightColumnSize.x,
            leftColumnSize.y
        );
        GUI.Label(distanceRect, distance.ToString(), resultStyle);

        // replay button draw
        Vector2 nextButtonSize = nextButtonStyle.CalcSize(new GUIContent("NEXT"));
        Rect nextButtonRect = new Rect(
            Screen.width / 2f - nextButtonSize.x * 1.5f / 2f,
            distanceRect.y + distanceRect.height,
            nextButtonSize.x * 1.5f,
            nextButtonSize.y * 1.2f
        );
        // after click, load plane selection scene
        if (GUI.Button(nextButtonRect, "NEXT", nextButtonStyle)) {
            audio.PlayOneShot(buttonClickAudio);
            // The scene name must match a scene included in the build or loading fails.
            Application.LoadLevel("planeSelectionScene");
        }
    }
}
