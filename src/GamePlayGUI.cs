/*
 * Draws the in-flight HUD with Unity's immediate-mode GUI and runs the pause menu. Start picks a
 * random skybox, finds the data components by GameObject name and fits two text styles to the
 * screen. OnGUI rebuilds every rectangle each call and reads life, score, money and plane health
 * from those components. The pause flag on ObjectsAndLists sets Time.timeScale at the end of each
 * OnGUI. The modal window either clears that flag on resume or saves progress before loading
 * another scene.
 */
using UnityEngine;

public class GamePlayGUI : GamePlayUniversal
{
	private UserSelections userSelectionsScript;
	private ObjectsAndLists objectAndListsScript;
	private GamePlayController gamePlayControllerScript;
	private GameModeController gameModeControllerScript;
	private GamePlayProperties gamePlayPropertiesScript;
	private ReadandWriteUserProperties writeUserPropScript;
	
	/// <summary>
	/// Once true, OnGUI reopens the modal pause window on every call.
	/// </summary>
	private bool showPauseWindow;
	/// <summary>
	/// A centered window half the screen in each dimension, fixed in Start; for example (480, 270,
	/// 960, 540) on 1920x1080.
	/// </summary>
	private Rect pauseWindowRect;
	
	private float userMaxHealth;
	
	private Material skyBox1;
	private Material skyBox2;
	
	private GUIStyle propertiesLeftCenterStyle;
	private GUIStyle warnButtonMiddleCenterStyle;
	
	private Rect lifeBGRect;
	private Rect pauseButtonRect;
	
	private Vector2 lifeTextSize;
	private Vector2 lifeBGSize;
	private string lifeText; 

	private Vector2 scoreGroupSize;
	private Rect scoreGroupRect;
	
	private Vector2 moneyGroupSize;
	private Rect moneyBGTextureRect;
	private Rect moneyTextureRect;
	
	/// <summary>
	/// Lets other scripts open or close the window; unlike the pause button, it leaves the
	/// ObjectsAndLists flag and timeScale alone.
	/// </summary>
	public void setShowPauseWindow(bool showPauseWindow)
	{
		this.showPauseWindow = showPauseWindow;
	}
	
	//Random the skybox everytime
	void Start()
	{
		// Int Random.Range excludes the upper bound, giving 1 to 89: 49 of those 89 values pick
		// Skybox1 and the other 40 pick Skybox2.
		int random = Random.Range(1,90);
		if(random < 50)
		{
			skyBox1 = Resources.Load("Skybox/Skybox1") as Material;
    		RenderSettings.skybox = skyBox1;
		}
		else
		{
			skyBox2 = Resources.Load("Skybox/Skybox2") as Material;
    		RenderSettings.skybox = skyBox2;
		}
		
		GameObject selection = GameObject.Find("UserSelection");
		
		// If either GetComponent call throws a UnityException, it is logged and Start continues;
		// fields not yet assigned stay null.
		try
		{
			userSelectionsScript = selection.GetComponent(typeof(UserSelections)) as UserSelections;
			objectAndListsScript = selection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		}
		catch (UnityException e)
		{
			Debug.LogException(e);
		}
		
		GameObject gamePlayControllerObj = GameObject.Find ("GamePlay");
		
		try
		{
			gamePlayControllerScript = gamePlayControllerObj.GetComponent(typeof(GamePlayController)) as GamePlayController;
			gameModeControllerScript = gamePlayControllerObj.GetComponent(typeof(GameModeController)) as GameModeController;
		}
		catch (UnityException e)
		{
			Debug.LogException(e);
		}

        GameObject gamePlayPropertiesObj = GameObject.Find ("GamePlayProperties");
        gamePlayPropertiesScript = gamePlayPropertiesObj.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;
		
		GameObject writeUserPropertiesObj = GameObject.Find ("ReadandWriteFromXML");
		writeUserPropScript = writeUserPropertiesObj.GetComponent(typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;
		
		// MiddleLeftStyle and MiddleCenterStyle build a fresh GUIStyle on each get, so these edits
		// affect only these copies.
		propertiesLeftCenterStyle = MiddleLeftStyle;
		propertiesLeftCenterStyle.normal.textColor = Color.black;
		
		warnButtonMiddleCenterStyle = MiddleCenterStyle;
		warnButtonMiddleCenterStyle.normal.background = WarnButtonTexture;
		warnButtonMiddleCenterStyle.active.background = WarnButtonTexture;
		
		pauseWindowRect = new Rect(Screen.width / 4f, Screen.height / 4f, Screen.width / 2f, Screen.height / 2f);
		
        // The font grows one point at a time from 5 until the RESTART label reaches an eighth of
        // the window height or half its width (67.5 or 480 px for a 960x540 window); the last size
        // can slightly overshoot.
        int stringSize = 5;
        warnButtonMiddleCenterStyle.fontSize = stringSize;
        while (warnButtonMiddleCenterStyle.CalcSize(new GUIContent(RestartGameString)).y < (pauseWindowRect.height / 8) &&
				warnButtonMiddleCenterStyle.CalcSize(new GUIContent(RestartGameString)).x < (pauseWindowRect.width / 2))
        {
            stringSize = stringSize + 1;
            warnButtonMiddleCenterStyle.fontSize = stringSize;
        }

        // The HUD text is fitted the same way against Screen.height / 11 by Screen.width / 4,
        // using a six-digit sample score.
        stringSize = 5;
        propertiesLeftCenterStyle.fontSize = stringSize;
        while ((propertiesLeftCenterStyle.CalcSize(new GUIContent("SCORE: 100000")).y < (Screen.height / 11f)) &&
				(propertiesLeftCenterStyle.CalcSize(new GUIContent("SCORE: 100000")).x < ((Screen.width / 4f))))
        {
            stringSize = stringSize + 1;
            propertiesLeftCenterStyle.fontSize = stringSize;
        }
		
	}
	
	void OnGUI ()
	{
		// This sample string is only for measuring, so all three rows share one size and the
		// layout does not shift as the values change.
		lifeText = "Score: " + "10000000";
		lifeTextSize = propertiesLeftCenterStyle.CalcSize(new GUIContent(lifeText));
		lifeBGSize = new Vector2(lifeTextSize.x , lifeTextSize.y);
		
		lifeBGRect = new Rect(lifeBGSize.x * 0.1f , lifeBGSize.y * 0.2f , lifeBGSize.x , lifeBGSize.y);
		
		GUI.Label(lifeBGRect, "Life: " + gameModeControllerScript.getTotalLife(),propertiesLeftCenterStyle);
		
		scoreGroupSize = new Vector2(lifeTextSize.x, lifeTextSize.y);
		
		scoreGroupRect = new Rect(lifeBGRect.x, lifeBGRect.y + lifeBGRect.height, scoreGroupSize.x , scoreGroupSize.y);
		
		GUI.Label(scoreGroupRect, "Score: " + gamePlayPropertiesScript.getUserScore(),propertiesLeftCenterStyle);
		
		moneyGroupSize = new Vector2(lifeTextSize.x, lifeTextSize.y);
		
		moneyBGTextureRect = new Rect(scoreGroupRect.x, scoreGroupRect.y + scoreGroupRect.height, moneyGroupSize.x , moneyGroupSize.y);
		
		// The coin icon is a square 3/5 of the row height, offset down by 1/5 so it is centered in
		// the row.
		moneyTextureRect = new Rect(lifeBGRect.x, moneyBGTextureRect.y + moneyBGTextureRect.height / 5, moneyBGTextureRect.height * 3 / 5, moneyBGTextureRect.height * 3 / 5);
		
		GUI.DrawTexture(moneyTextureRect, MoneyTexture);
		
		Rect moneyRect = new Rect(moneyTextureRect.x + moneyTextureRect.width * 1.2f, moneyTextureRect.y, moneyBGTextureRect.width / 2 - moneyTextureRect.width * 1.1f , moneyTextureRect.height);
		GUI.Label(moneyRect, "" + gamePlayPropertiesScript.getUserEarnedMoney(),propertiesLeftCenterStyle);
		
		Vector2 userPropertiesBGSize = new Vector2 (Screen.width / 2.5f, (Screen.height / 9f));
		
		// Inside BeginGroup, rectangles are relative to the corner of this top-centered panel.
		Rect userPropertiesBGRect = new Rect( (Screen.width / 2f) - (userPropertiesBGSize.x / 2), 0, userPropertiesBGSize.x , userPropertiesBGSize.y);
		
		GUI.BeginGroup(userPropertiesBGRect);
		
			Rect userPropertiesBG = new Rect (0f, 0f, userPropertiesBGRect.width, userPropertiesBGRect.height);
			GUI.DrawTexture(userPropertiesBG, GameUserPropertiesBGTexture);
			
			Rect healthTextureRect = new Rect(userPropertiesBG.width / 10, userPropertiesBG.height * 2 / 10, userPropertiesBG.height * 6 / 10, userPropertiesBG.height * 6 / 10);
			GUI.DrawTexture(healthTextureRect, HealthTexture);
			
			// Full-bar length is 78 percent of the panel width minus one icon width.
			float realProgressWidth = userPropertiesBG.width * 7.8f/10 - (userPropertiesBG.height * 6 / 10);
			
			float healthLength = gamePlayControllerScript.getUserPlaneHealth();
			userMaxHealth = objectAndListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getCurrentPlaneArmor() * 1.5f;
			
			// Bar width scales linearly: armor 100 gives a full value of 150, so health 75 draws
			// half the track.
			Rect progressRect = new Rect(healthTextureRect.x + healthTextureRect.width * 1.1f, healthTextureRect.y, healthLength * realProgressWidth / userMaxHealth, healthTextureRect.height);
			GUI.DrawTexture(progressRect, HealthProgressTexture);
			
		GUI.EndGroup();
		
		Vector2 pauseButtonSize = new Vector2 (Screen.height / 7f, Screen.height / 7f);
		
		pauseButtonRect = new Rect(Screen.width - pauseButtonSize.x, 0, pauseButtonSize.x , pauseButtonSize.y);
		
		GUIStyle pauseButtonStyle = new GUIStyle();
		pauseButtonStyle.normal.background = PauseButtonTexture;
		pauseButtonStyle.active.background = PauseButtonClickedTexture;
		
		bool pauseButtonTest = GUI.Button(pauseButtonRect, "", pauseButtonStyle);
		
		if(pauseButtonTest)
		{
			audio.PlayOneShot(ButtonClickAudio);
			showPauseWindow = true;
			
			// Pausing goes through this shared flag; the timeScale block at the end of OnGUI acts
			// on it, whoever set it.
			objectAndListsScript.setGamePaused(true);
		}
		
		//Pause window
		if(showPauseWindow)
        {
            GUI.ModalWindow(0, pauseWindowRect, pauseWindowFunction, "", propertiesLeftCenterStyle);
        }
		
		
		if(objectAndListsScript.getGamePaused())
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
	
	
	
	
	//Pause window function
    private void pauseWindowFunction(int windowID)
    {
        GUI.DrawTexture(new Rect(0, 0, pauseWindowRect.width, pauseWindowRect.height), WarnWindowTexture);

        // All three buttons are twice the RESTART label's width and 1.6 times its height,
        // centered, at 0.15, 0.4 and 0.65 of the window height.
        Vector2 buttonSize = warnButtonMiddleCenterStyle.CalcSize(new GUIContent(RestartGameString));

        bool resumeButtonTest;
        Rect resumeButtonRect = new Rect(pauseWindowRect.width / 2 - buttonSize.x, pauseWindowRect.height * 0.75f / 5, buttonSize.x * 2, buttonSize.y * 1.6f);
		resumeButtonTest = GUI.Button(resumeButtonRect, ResumeGameString, warnButtonMiddleCenterStyle);

        bool restartButtonTest;
        Rect restartButtonRect = new Rect(resumeButtonRect.x, pauseWindowRect.height * 2 / 5, resumeButtonRect.width, resumeButtonRect.height);
		restartButtonTest = GUI.Button(restartButtonRect, RestartGameString, warnButtonMiddleCenterStyle);
		
		if(restartButtonTest)
		{
			audio.PlayOneShot(ButtonClickAudio);
			// Time.timeScale persists across scene loads, so it is reset before leaving, after
			// ammo and user properties are saved.
			Time.timeScale = 1;
			gamePlayControllerScript.saveAmmo();
			writeUserPropScript.writeUserProperties();
			Application.LoadLevel("sceneLoader");
		}

        bool exitButtonTest;
        Rect exitButtonRect = new Rect(resumeButtonRect.x, pauseWindowRect.height * 3.25f / 5, resumeButtonRect.width, resumeButtonRect.height);
		exitButtonTest = GUI.Button(exitButtonRect, ExitGameString, warnButtonMiddleCenterStyle);
		
		if(exitButtonTest)
		{
			audio.PlayOneShot(ButtonClickAudio);
			Time.timeScale = 1;
			gamePlayControllerScript.saveAmmo();
			writeUserPropScript.writeUserProperties();
			// GamePlayProperties survives sceneLoader but destroys itself in its Update once this
			// scene is loaded.
			Application.LoadLevel("planeSelectionScene");
		}
		
        // Resume only hides the window and clears the shared flag; OnGUI restores timeScale on its
        // next pass.
        if (resumeButtonTest)
        {
			audio.PlayOneShot(BackButtonAudio);
            Time.timeScale = 1;
            showPauseWindow = false;
			objectAndListsScript.setGamePaused(false);
        }
    }
	
	private void Update()
	{
	}
}
