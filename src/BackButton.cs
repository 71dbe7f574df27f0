/*
 * Handles the Android Menu and Escape keys: Menu pauses play and shows the pause window in two
 * scenes, and two Escape presses within two seconds quit; one instance survives scene loads.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{	
	private int 	backButtonPressCount;
	private float 	time;

	// Use this for initialization
	private static bool created = false;
	void Start ( )
	{
		if(!created)
		{
			DontDestroyOnLoad(gameObject);
			created = true;
		}
		else{
			Destroy(this.gameObject);
		}	

		backButtonPressCount = 0;
		time = 0.0f;
	}

	void Update ()
	{
		if( Application.platform == RuntimePlatform.Android){
		if(Application.loadedLevelName == "sceneLoader" || Application.loadedLevelName == "gamePlayScene"){
			if(Input.GetKeyDown(KeyCode.Menu)){
				GameObject settingsObject = GameObject.Find("UserSelection");
				ObjectsAndLists objectListsScript = settingsObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
				objectListsScript.setGamePaused(true);
				GameObject readGUIObject = GameObject.Find("ButtonAndLabel");
				GamePlayGUI readGUIScript = readGUIObject.GetComponent(typeof(GamePlayGUI)) as GamePlayGUI;
				readGUIScript.setShowPauseWindow(true);
			}
		}

		if(Input.GetKeyDown(KeyCode.Escape)){
			backButtonPressCount++;
			// Each press restarts the two-second window, so a second press within it reaches 2 and
			// quits.
			time= 2.0f;
		}
		if(backButtonPressCount == 2){
			Application.Quit();
		}
		}
		if(time >0)
		{
			time -= Time.deltaTime;
		}
		else{
			// Once the window has run out, the next press counts as the first.
			backButtonPressCount = 0;
		}
		
	}
}
