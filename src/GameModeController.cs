/*
 * Tracks a round's lives, missed planes and play time, and runs the endless mode each frame. Start
 * looks up the user selections, shared lists, gameplay properties and buttons from this and named
 * scene objects. When mode 0 is selected, it loads unlimited-time and life defaults from the mode
 * list and resets flight time. Update then adds frame time to flight time until lives run out and
 * the game ends.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameModeController : MonoBehaviour {
	
	private UserSelections userSelectionsScript;
	private ObjectsAndLists objectAndListsScript;
	private Buttons buttonsScript;
	
	private GamePlayController gamePlayControllerScript;
	private GamePlayProperties gamePlayPropertiesScript;
	private GameObject newUserGameObject;
	
	private bool unlimitedTime;
	private float playSeconds;
	private bool unlimitedLife;
	private int totalLife;
	private int missedPlaneCount;
	private int maxMissedPlaneCount;
		
	private List<GameModeBaseProperties> gameModeBasePropertiesList;
	
	
	public int getPlaySeconds()
	{
		// Truncates toward zero, so 12.9 accumulated seconds reads as 12.
		return (int)playSeconds;
	}
	
	public void changePlaySeconds(int addSeconds)
	{
		playSeconds += addSeconds;
	}
	
	public bool getUnlimitedLife()
	{
		return unlimitedLife;
	}
	
	/// <summary>
	/// With unlimited life set, only positive amounts apply: -1 is ignored and +2 is added.
	/// Otherwise any amount, negative included, is added.
	/// </summary>
	public void changeTotalLife(int totalLife)
	{
		if (!unlimitedLife || totalLife > 0)
			this.totalLife += totalLife;
	}
	
	public int getTotalLife()
	{
		return totalLife;
	}
	
	public void changeMissedPlaneCount(int missedPlaneCount)
	{
		// Adds the signed amount with no check against the maximum.
		this.missedPlaneCount += missedPlaneCount;
	}
	
	public int getMissedPlaneCount()
	{
		return missedPlaneCount;
	}
	
	public int getMaxMissedPlaneCount()
	{
		return maxMissedPlaneCount;
	}
		                               	  
	// Use this for initialization
	void Start () {
		GameObject userSelectionGameObject = GameObject.Find("UserSelection");
		if (userSelectionGameObject != null)
		{	
			userSelectionsScript = userSelectionGameObject.GetComponent(typeof(UserSelections)) as UserSelections;
			
			objectAndListsScript = userSelectionGameObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
			
			// This list is indexed by the selected game mode number further down in Start.
			gameModeBasePropertiesList = objectAndListsScript.getGameModeBasePropertiesList();
		}
		
		gamePlayControllerScript = GetComponent(typeof(GamePlayController)) as GamePlayController;
		
		GameObject gamePlayPropertiesGameObject = GameObject.Find("GamePlayProperties");
		gamePlayPropertiesScript = gamePlayPropertiesGameObject.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;
		
		GameObject buttonAndLabelGameObject = GameObject.Find("ButtonAndLabel");
		buttonsScript = buttonAndLabelGameObject.GetComponent(typeof(Buttons)) as Buttons;
		
		//set default values for each game mode in the beginning
		if (userSelectionsScript.getSelectedGameMode() == 0)//endless game mode
		{			
			// Only mode 0 loads values here; other modes keep C# field defaults, so totalLife
			// stays 0.
			unlimitedTime = gameModeBasePropertiesList[userSelectionsScript.getSelectedGameMode()].getGameModeUnlimitedTime();
			totalLife = gameModeBasePropertiesList[userSelectionsScript.getSelectedGameMode()].getGameModeTotalLife();
			
			// Resetting to zero before the first Update makes flight time count from this round's
			// start.
			gamePlayPropertiesScript.changeUserFlightTime(0f);
			gamePlayPropertiesScript.setGameMode("endlessMode");
		}
	}
	
	
	/********************************
	 ********************************
	 ENDLESS GAME MODE
	 ********************************
	 ********************************/
	
	void EndlessGameMode()
	{
		// Lives at or below zero end the game only once; after game over, flight time also stops
		// growing.
		if (totalLife <= 0 && gamePlayControllerScript.getGameOver() == false)
		{	    
			gamePlayControllerScript.endGame();
		}
		else if (gamePlayControllerScript.getGameOver() == false)
		{
			// Adding Time.deltaTime each frame keeps flight time in seconds regardless of frame
			// rate.
			gamePlayPropertiesScript.changeUserFlightTime(Time.deltaTime);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		// While paused, both flight-time growth and the lives check stop.
		if (objectAndListsScript.getGamePaused() == false)
		{
			EndlessGameMode();
		}
	}
}
