/*
 * Draws a compact stats panel for the selected plane near the top right of the screen. When the
 * panel is tapped and the plane is owned, it opens a modal upgrade window where speed, steering,
 * armor and the two missile container counts can be bought. Start finds three scene objects,
 * caches their scripts and lists, and sizes fonts by growing them until sample text no longer
 * fits. Each frame, Update refreshes the plane index and OnGUI calls ShowPlaneProperties, which
 * opens UpgradeWindowFunction. That function gets prices from a sibling UpgradePlaneController and
 * spends money held by ObjectsAndLists. The flags showPlanePropertiesWindow, AnotherWindowOpened
 * and ShowAddMoneyWindow carry the window state between these steps.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Textures, audio clips, display strings, base styles and OrangeColor are read from members
/// inherited from GUIUniversal; this class copies some of them into its own fields in Start.
/// </summary>
public class PlanePropertiesGUI : GUIUniversal {

	//Game objects and Scripts
	private UserSelections userSelectionsScript;
	private ObjectsAndLists objectsAndListsScript;
	private PlaneSwipeTouch planeSwipeTouchScript;
	private ReadandWriteUserProperties readAndWriteUserPropertiesScript;
	
	//Data from other scripts	
	private int selectedPlaneNumber;
	/// <summary>
	/// Purchases call the setters on these entries directly, so the panel and the window show the
	/// new values on the next GUI pass.
	/// </summary>
	private List<UsersPlaneBaseProperties> userPlanesBaseProperties;	
	/// <summary>
	/// Gates the upgrade window: it is drawn only while the entry at selectedPlaneNumber is true.
	/// </summary>
	private List<bool> ownedPlaneList;	
	
	//Textures and Styles...
	//Dynamic textures...
	private Texture2D progressTexture;	
	private Texture2D fullProgressTexture; 
	private Texture2D upgradeProgressTexture;
	private Texture2D propertiesAreaTexture;	
	private Texture2D plusTexture;			

	//Windows	
	private bool showPlanePropertiesWindow = false;
	/// <summary>
	/// Holds the result of this pass's GUI.Button over the panel; it is acted on after the panel's
	/// group is closed.
	/// </summary>
	private bool planePropertiesButton = false;
	/// <summary>
	/// Centered rectangle covering three quarters of the screen in each direction. It is computed
	/// once in Start, so it keeps the screen size from that moment.
	/// </summary>
	private Rect upgradeWindowRect;
	
	//Audio
	private AudioClip doorAudio;
	private AudioClip buttonClickAudio;
	private AudioClip backButtonAudio;
	private AudioClip buyUpgradeAudio;	
		
	//UpgradeWindow Buttons	
	private bool speedUpgradeButton = false;
	private bool steeringUpgradeButton = false;
	private bool armorUpgradeButton = false;
	private bool missileCountUpgradeButton = false;		
	private bool guidedMissileCountUpgradeButton = false;		

	//GUI Centered
	private GUIStyle middleRightStyle;
	private GUIStyle windowMiddleRightStyle;
	private GUIStyle middleLeftStyle;
	private GUIStyle windowMiddleLeftStyle;
	private GUIStyle middleCenterStyle;
	private GUIStyle windowMiddleCenterStyle;
	private GUIStyle windowUpgradeButtonMiddleCenterStyle;	
	private GUIStyle windowButtonTextMiddleCenter;

	//GUI Positions
	private Rect propertiesUpgradeGroupRect;
	
	//Measures for GUI	
	private float oneRowHeight;
	/// <summary>
	/// Same formula as oneRowWidth in ShowPlaneProperties: on a 1400 px wide screen, 1400 * 0.75 /
	/// 3.5 = 300 px.
	/// </summary>
	private float oneRawMaxWidth;
	private Vector2 windowTextSize;
	private Vector2 windowButtonSize;
	private float rowSpace;
	private float lineSpace;		
	private Vector2 coinTextureSize;
	
	//Statistics positions
	private Rect propertiesGroupRect;	
	

	/// <summary>
	/// Caches the scene scripts, styles, textures and audio, then derives every size used by the
	/// panel and the window from the screen size at this moment.
	/// </summary>
	private void Start(){
		
		// Plays through this object's AudioSource using the inherited clip, because the doorAudio
		// field is not assigned until later in Start.
		audio.PlayOneShot(DoorAudio);
		
		GameObject userSelectionGameObject = GameObject.Find("UserSelection");
		// Each lookup sits in its own try block. A UnityException is logged and Start goes on to
		// the next lookup.
		try{
			userSelectionsScript = userSelectionGameObject.GetComponent(typeof(UserSelections)) as UserSelections;
			// Gives selectedPlaneNumber its first value. Update keeps it current from then on.
			selectedPlaneNumber = userSelectionsScript.getSelectedPlane();				
	
			objectsAndListsScript = userSelectionGameObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
			userPlanesBaseProperties = objectsAndListsScript.getUserPlaneBaseProperties();			 
			ownedPlaneList = objectsAndListsScript.getOwnedPlaneList();
		} catch(UnityException){
			Debug.Log("userSelectionGameObject not found");
		}
		
		GameObject planeAndWeaponSwipeGO = GameObject.Find("PlaneAndWeaponSwipe");
		try{
			planeSwipeTouchScript = planeAndWeaponSwipeGO.GetComponent(typeof(PlaneSwipeTouch)) as PlaneSwipeTouch;
		} catch(UnityException){
			Debug.Log("planeAndWeaponSwipeGO not found");
		}
		
		GameObject writeGamePlayPlanePropGameObject = GameObject.Find("ReadandWriteFromXML");
		try{
			readAndWriteUserPropertiesScript = writeGamePlayPlanePropGameObject.GetComponent(typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;
		} catch(UnityException){
			Debug.Log("writeGamePlayPlanePropGameObject not found");
		}
		
		//Customer GUIStyles		
		middleRightStyle = MiddleRightStyle;
		// This size is replaced by the fitting loop below, which writes the fitted size into
		// middleRightStyle.
		middleRightStyle.fontSize = PropertiesStringSize;		
		
		windowMiddleRightStyle = MiddleRightStyle;
		windowMiddleRightStyle.fontSize = PropertiesWindowStringSize;			

		middleLeftStyle = MiddleLeftStyle;
		middleLeftStyle.fontSize = PropertiesStringSize;
		
		middleCenterStyle = MiddleCenterStyle;
		middleCenterStyle.fontSize = PropertiesStringSize;
		
		// This style's font size is set by the third fitting loop, which sizes text for the
		// upgrade buttons.
		windowButtonTextMiddleCenter = MiddleCenterStyle;

		// Style for every upgrade button and for the back button. It uses the warn button textures
		// for the normal and pressed states.
		windowUpgradeButtonMiddleCenterStyle = MiddleCenterStyle;
		windowUpgradeButtonMiddleCenterStyle.fontSize = PropertiesWindowStringSize;
		windowUpgradeButtonMiddleCenterStyle.normal.background = WarnButtonTexture;
		windowUpgradeButtonMiddleCenterStyle.active.background = WarnButtonClickedTexture;

		windowMiddleCenterStyle = MiddleCenterStyle;
		middleCenterStyle.fontSize = PropertiesStringSize;
		
		//Textures
		progressTexture = ProgressTexture;		
		fullProgressTexture = FullProgressTexture;
		upgradeProgressTexture = UpgradeProgressTexture;
		propertiesAreaTexture = PropertiesAreaTexture;
		plusTexture = PlusTexture;

		//Audio
		doorAudio = DoorAudio;
		buttonClickAudio = ButtonClickAudio;
		backButtonAudio = BackButtonAudio;
		buyUpgradeAudio = BuyAudio;

		//Screen measures properties	
		oneRowHeight = Screen.height / 3.5f / 9;
		oneRawMaxWidth = Screen.width * 0.75f / 3.5f;

		//Screen measures upgrade window		
		int fontS = 5;
		middleRightStyle.fontSize = fontS;				
		while( (middleRightStyle.CalcSize( new GUIContent(SteeringString) ).y < oneRowHeight)
		  		&& (middleRightStyle.CalcSize( new GUIContent(SteeringString) ).x < oneRawMaxWidth*0.9f)){
			fontS++;
			middleRightStyle.fontSize = fontS;				
		}
		// The panel's centered labels share the fitted size, so they match the stat labels.
		middleCenterStyle.fontSize = fontS;
		
		// On a 1400x1080 screen this gives x 175, y 135, width 1050 and height 810.
		upgradeWindowRect = new Rect(Screen.width/8f, Screen.height/8f, Screen.width * 3f / 4f, Screen.height * 3f / 4f);		
		// In that example each text cell is 262.5 x 54 px, and lineSpace is also 54 px.
		windowTextSize = new Vector2(upgradeWindowRect.width / 4, upgradeWindowRect.height / 15);		
		lineSpace = upgradeWindowRect.height / 15;
		windowButtonSize = new Vector2(upgradeWindowRect.width / 4 - rowSpace*2, windowTextSize.y + lineSpace/2);		
		// With the example sizes, rowSpace is 26.25 px.
		rowSpace = windowTextSize.x / 10;		
		// The coin icon is a square 70% of the button height. With a button height of 54 + 27 = 81
		// px, the coin is 56.7 px.
		coinTextureSize = new Vector2(windowButtonSize.y*0.7f, windowButtonSize.y*0.7f);	

		//Font Sizes not heeded to Box size	
		fontS = 5;
		windowMiddleRightStyle.fontSize = fontS;
		while( (windowMiddleRightStyle.CalcSize( new GUIContent("GUIDED  MISSILE") ).y < windowTextSize.y)
		  		&& (windowMiddleRightStyle.CalcSize( new GUIContent("GUIDED  MISSILE") ).x < windowTextSize.x*0.9f) ){
			fontS++;
			windowMiddleRightStyle.fontSize = fontS;				
		}		
		windowMiddleCenterStyle.fontSize = fontS;
		middleLeftStyle.fontSize = fontS;
		windowUpgradeButtonMiddleCenterStyle.fontSize = fontS;
		
		// The width limit leaves room for the coin icon beside the text: 262.5 * 0.92 - 56.7 ≈
		// 184.8 px in the example.
		fontS = 5;
		windowButtonTextMiddleCenter.fontSize = fontS;
		while( (windowButtonTextMiddleCenter.CalcSize( new GUIContent("UPGRADE FOR 1000") ).y < windowTextSize.y)
		  		&& (windowButtonTextMiddleCenter.CalcSize( new GUIContent("UPGRADE FOR 1000") ).x < windowTextSize.x*0.92f - coinTextureSize.x) ){
			fontS++;
			windowButtonTextMiddleCenter.fontSize = fontS;				
		}

		//Screen measures planeGroup
		propertiesGroupRect = new Rect(Screen.width - Screen.width/3.5f, Screen.height / 10f, Screen.width/3.5f, Screen.height/3.25f);
	}
	

	/// <summary>
	/// Rereads the selection so that a change made elsewhere shows on the next GUI pass.
	/// </summary>
	private void Update(){
		selectedPlaneNumber = userSelectionsScript.getSelectedPlane();
	}
	
	
	private void OnGUI(){

		// In Unity, GUI drawn by scripts with a lower depth appears on top. Depth 1 therefore
		// places this panel behind scripts that use depth 0.
		GUI.depth = 1;		

		ShowPlaneProperties();
	}
	

	/// <summary>
	/// Draws the compact stats panel every IMGUI pass and opens the upgrade window when it is
	/// tapped. Each bar's filled width is value * fullWidth / max. With a 1400 px wide screen,
	/// oneRowWidth is 300, normalW is 100 and fullWidth is 200, so a speed of 1000 against 2000 fills
	/// 100 px.
	/// </summary>
	private void ShowPlaneProperties(){	
		
		//Normal properties statistics		
		float oneRowWidth = Screen.width*0.75f / 3.5f;
		float height = oneRowHeight*0.7f;
		float normalW = Screen.width*0.25f / 3.5f;
		
		float fullWidth = oneRowWidth - normalW;
		
		// The button is drawn with no text, then the area texture is drawn over it. The whole
		// panel stays tappable while only the texture shows.
		planePropertiesButton = GUI.Button(propertiesGroupRect, string.Empty, middleCenterStyle);					
		GUI.DrawTexture(propertiesGroupRect, propertiesAreaTexture);	
		
		// Plus icon at the panel's bottom left. It is a square one seventh of the panel height,
		// inset by width/30 from the left and height/15 from the bottom.
		Rect plusRect = new Rect(propertiesGroupRect.x + propertiesGroupRect.width/30, propertiesGroupRect.y + propertiesGroupRect.height - propertiesGroupRect.height/7 - propertiesGroupRect.height/15, propertiesGroupRect.height/7, propertiesGroupRect.height/7);				
		GUI.DrawTexture(plusRect, plusTexture);		
		
		// Rects inside the group are relative to the panel's top left corner.
		GUI.BeginGroup(propertiesGroupRect);
		
		//Speed
		Rect speedRect = new Rect(oneRowWidth*0.2f, oneRowHeight*1.25f, normalW, oneRowHeight);
		GUI.Label(speedRect, SpeedString, middleRightStyle);			
		float speedMax = 2000;
		float speedValue = userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSpeed() * fullWidth / speedMax;
		
		// The bar starts 5% of the label width past the label's right edge and 15% of a row below
		// its top. Its height is 70% of a row.
		Rect speedProgressRect = new Rect(speedRect.x + speedRect.width*1.05f, speedRect.y + speedRect.height*0.15f, speedValue, height);		
		Rect speedFullProgressRect = new Rect(speedProgressRect.x, speedProgressRect.y, fullWidth, height);	
						
		// The full-width background is drawn first, so the filled part appears on top of it.
		GUI.DrawTexture(speedFullProgressRect, fullProgressTexture);
		GUI.DrawTexture(speedProgressRect, progressTexture);
		
		//Steering
		Rect steeringRect = new Rect(speedRect.x, speedRect.y + speedRect.height, speedRect.width, speedRect.height);
		GUI.Label(steeringRect, SteeringString, middleRightStyle);
		// A steering value of 27 fills half of fullWidth, which is 100 px on a 1400 px wide
		// screen.
		float steeringMax = 54;		
		float steeringValue = userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSteering() * fullWidth /  steeringMax;		
		
		Rect steeringProgressRect = new Rect(steeringRect.x + steeringRect.width*1.05f, steeringRect.y + steeringRect.height*0.15f, steeringValue, height);		
		Rect steeringFullProgressRect = new Rect(steeringProgressRect.x, steeringProgressRect.y,fullWidth, steeringProgressRect.height);	
							
		GUI.DrawTexture(steeringFullProgressRect, fullProgressTexture);			
		GUI.DrawTexture(steeringProgressRect, progressTexture);
		
		//Armor
		Rect armorRect = new Rect(speedRect.x, steeringRect.y + steeringRect.height, speedRect.width, speedRect.height);
		GUI.Label(armorRect, ArmorString, middleRightStyle);
		// An armor value of 250 fills half of fullWidth.
		float armorMax = 500;		
		float armorValue = userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneArmor() * fullWidth / armorMax;
		
		Rect armorProgressRect = new Rect(armorRect.x + armorRect.width*1.05f, armorRect.y+ armorRect.height*0.15f, armorValue, height);		
		Rect armorFullProgressRect = new Rect(armorProgressRect.x, armorProgressRect.y, fullWidth, armorProgressRect.height);		
							
		GUI.DrawTexture(armorFullProgressRect, fullProgressTexture);			
		GUI.DrawTexture(armorProgressRect, progressTexture);	
		
		//Missile and guided missile properties
		string missileCountN;
		string guidedMissileCountN;

		// The missile feature carries both kinds, as in the weapon window and in flight: without it
		// both rows show the not-available text.
		if( !userPlanesBaseProperties[selectedPlaneNumber].getMissileFeature()){
			// The color tags render as color only when the style has rich text enabled.
			missileCountN = "<color=#ff0000ff>" + NotAvailableString + "</color>";							
			guidedMissileCountN = "<color=#ff0000ff>" + NotAvailableString + "</color>";
		} else{			
			// Shows the current count, a slash, and the maximum in yellow. A current count of 2
			// with a maximum of 6 reads as 2/6.
			missileCountN = userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxMissileCount().ToString()  + "/<color=#ffff00ff>" + userPlanesBaseProperties[selectedPlaneNumber].getMaxMissileCount().ToString() + "</color>";							
			guidedMissileCountN = userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxGuidedMissileCount().ToString()  + "/<color=#ffff00ff>" + userPlanesBaseProperties[selectedPlaneNumber].getMaxGuidedMissileCount().ToString() + "</color>";;
		}

		// The missile rows span the full panel width from x 0. Label and value rows alternate
		// below the armor row.
		Rect missileContainerRect = new Rect(0, armorRect.y + armorRect.height, propertiesGroupRect.width , speedRect.height);
		GUI.Label(missileContainerRect, MissileContainerString, middleCenterStyle);
		
		Rect currentMissileContainerRect = new Rect(0, missileContainerRect.y + missileContainerRect.height, missileContainerRect.width, missileContainerRect.height);
		GUI.Label(currentMissileContainerRect, missileCountN, middleCenterStyle);	
		
		Rect guidedMissileContainerRect = new Rect(0, currentMissileContainerRect.y + currentMissileContainerRect.height, propertiesGroupRect.width , speedRect.height);
		GUI.Label(guidedMissileContainerRect, GuidedMissileContainerString, middleCenterStyle);
		
		Rect currentGuidedMissileContainerRect = new Rect(0, guidedMissileContainerRect.y + guidedMissileContainerRect.height, propertiesGroupRect.width, speedRect.height);
		GUI.Label(currentGuidedMissileContainerRect, guidedMissileCountN, middleCenterStyle);	
					
		GUI.EndGroup();			
		
		//Upgrade properties
		if(planePropertiesButton){			
			audio.PlayOneShot(buttonClickAudio);
			showPlanePropertiesWindow = true;
		}
		
		// A tap on an unowned plane sets the flag, and the else branch clears it in the same pass.
		// Switching to an unowned plane while the window is open closes it.
		if(showPlanePropertiesWindow && ownedPlaneList[selectedPlaneNumber] ){		 				
			// This is set on every pass while the window is shown, before the window is drawn, so
			// the back button inside it can clear it.
			objectsAndListsScript.AnotherWindowOpened = true;			
			//Upgrade window
			GUI.ModalWindow(0, upgradeWindowRect, UpgradeWindowFunction, string.Empty, middleCenterStyle);
		} else{
			showPlanePropertiesWindow = false;
		}		
	}
	
	
	/// <summary>
	/// Draws the window contents in window-local coordinates, recording which upgrade buttons were
	/// pressed. After the group is closed it acts on those presses, then draws the back button. The
	/// price of each upgrade is asked for again at click time, from the current value.
	/// </summary>
	private void UpgradeWindowFunction(int windowID){	
			
		// Bar size is 1.5 text cells wide by one cell high, which is 393.75 x 54 px in the
		// example.
		Vector2 boxSize = new Vector2(windowTextSize.x * 1.5f, windowTextSize.y);

		// At 0,0 with the window's size, so the group fills the whole window.
		propertiesUpgradeGroupRect = new Rect(0, 0, upgradeWindowRect.width, upgradeWindowRect.height);								
		GUI.DrawTexture(propertiesUpgradeGroupRect, WarnWindowTexture);
		GUI.BeginGroup(propertiesUpgradeGroupRect);		
				
		//Speed
		Rect speedRect = new Rect(rowSpace, windowTextSize.y * 3, windowTextSize.x, windowTextSize.y / 2);
		GUI.Label(speedRect, SpeedString, windowMiddleRightStyle);
		
		// The bar is centered vertically on the label: label top plus half the label height, minus
		// half the bar height.
		Rect speedFullProgressRect = new Rect(speedRect.x + speedRect.width + rowSpace, speedRect.y + speedRect.height/2 - boxSize.y/2, boxSize.x, boxSize.y);
		GUI.DrawTexture(speedFullProgressRect, fullProgressTexture);		
		
		float speedBaseWith = boxSize.x;		
		float speedMax = 2000;				
		// A speed of 1000 fills 1000 * 393.75 / 2000 ≈ 196.9 px.
		float speedValue = userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSpeed() * speedBaseWith / speedMax;					
				
		Rect speedProgressRect = new Rect(speedFullProgressRect.x, speedFullProgressRect.y, speedValue, speedFullProgressRect.height);		
		GUI.DrawTexture(speedProgressRect, progressTexture);			
		
		//Steering		
		Rect steeringRect = new Rect(rowSpace, speedRect.y + speedRect.height + lineSpace , windowTextSize.x, windowTextSize.y / 2);
		GUI.Label(steeringRect, SteeringString, windowMiddleRightStyle);

		Rect steeringFullProgressRect = new Rect(steeringRect.x + steeringRect.width + rowSpace, steeringRect.y + steeringRect.height/2 - boxSize.y/2, boxSize.x, boxSize.y);				 
		GUI.DrawTexture(steeringFullProgressRect, fullProgressTexture);			
		
		float steeringBaseWith = boxSize.x;
		// In this window steering is scaled against 50, so a steering value of 25 fills half the
		// bar.
		float steeringMax = 50;			
		float steeringValue = userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSteering() * steeringBaseWith /  steeringMax;
		
		Rect steeringProgressRect = new Rect(steeringFullProgressRect.x, steeringFullProgressRect.y, steeringValue, steeringFullProgressRect.height);		
		GUI.DrawTexture(steeringProgressRect, progressTexture);
		
		//Armor		
		Rect armorRect = new Rect(steeringRect.x, steeringRect.y + steeringRect.height + lineSpace, windowTextSize.x, windowTextSize.y / 2);
		GUI.Label(armorRect, ArmorString, windowMiddleRightStyle);	
		
		Rect armorFullProgressRect = new Rect(armorRect.x + armorRect.width + rowSpace, armorRect.y + armorRect.height/2 - boxSize.y/2, boxSize.x, boxSize.y);
		GUI.DrawTexture(armorFullProgressRect, fullProgressTexture);			
				
		float armorBaseWith = boxSize.x;
		float armorMax = 500;				
		float armorValue = userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneArmor() * armorBaseWith / armorMax;
		
		Rect armorProgressRect = new Rect(armorFullProgressRect.x, armorFullProgressRect.y, armorValue, armorFullProgressRect.height);		
		GUI.DrawTexture(armorProgressRect, progressTexture);		
				
		//Missile and guided missile properties
		string missileCountN;
		string guidedMissileCountN;
		
		//Missile		
		Rect missileContainerRect = new Rect(armorRect.x, armorRect.y + armorRect.height + lineSpace, armorRect.width, windowTextSize.y);
		GUI.Label(missileContainerRect, "MISSILE \n CONTAINER", windowMiddleRightStyle);
		
		// The count label sits right of the container label and is half as tall.
		Rect upgradeMissileContainerRect = new Rect(missileContainerRect.x + missileContainerRect.width + rowSpace, missileContainerRect.y, boxSize.x, missileContainerRect.height/2);
		
		//Guided Missile		
		Rect guidedMissileContainerRect = new Rect(missileContainerRect.x, missileContainerRect.y + missileContainerRect.height + lineSpace, missileContainerRect.width, missileContainerRect.height);
		GUI.Label(guidedMissileContainerRect, "GUIDED MISSILE \n CONTAINER", windowMiddleRightStyle);

		Rect upgradeGuidedMissileContainerRect = new Rect(guidedMissileContainerRect.x + guidedMissileContainerRect.width + rowSpace, guidedMissileContainerRect.y, boxSize.x, upgradeMissileContainerRect.height);
		
		// Same rule as the panel, but each string is wrapped in a size tag four points larger than
		// windowMiddleCenterStyle.
		if( !userPlanesBaseProperties[selectedPlaneNumber].getMissileFeature()){
			missileCountN = "<color=#ff0000ff><size=" + (windowMiddleCenterStyle.fontSize + 4) + ">" + NotAvailableString + "</size></color>";							
			guidedMissileCountN = "<color=#ff0000ff><size=" + (windowMiddleCenterStyle.fontSize + 4) + ">" + NotAvailableString + "</size></color>";
		} else{			
			missileCountN = "<size=" + (windowMiddleCenterStyle.fontSize + 4) + ">" + userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxMissileCount().ToString() +
				"/<color=#ffff00ff>" + userPlanesBaseProperties[selectedPlaneNumber].getMaxMissileCount().ToString() + "</color></size>";;							

			guidedMissileCountN = "<size=" + (windowMiddleCenterStyle.fontSize + 4) + ">" + userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxGuidedMissileCount().ToString()  +
				"/<color=#ffff00ff>" + userPlanesBaseProperties[selectedPlaneNumber].getMaxGuidedMissileCount().ToString()+ "</color></size>";
					
			
			// The buy button appears only while the current count is below the maximum, so a full
			// container shows just its count.
			if( userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxMissileCount() < userPlanesBaseProperties[selectedPlaneNumber].getMaxMissileCount() ){								
					
				//Missile 
				int missileBasePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice( userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxMissileCount(), "MissileContainer", userSelectionsScript.getSelectedPlane());				
				int newMissileCount = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
				// Difference between the next and current values. Going from 2 to 4 shows "+2".
				int newMissileUpgradeCount = newMissileCount - userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxMissileCount();
				
				Rect missileRect = new Rect(upgradeMissileContainerRect.x + upgradeMissileContainerRect.width + rowSpace, missileContainerRect.y, windowButtonSize.x, windowButtonSize.y);				
				missileCountUpgradeButton = GUI.Button(missileRect, string.Empty, windowUpgradeButtonMiddleCenterStyle);										
				
				// Reads like "+2 FOR 500", with the price colored OrangeColor.
				string textAndCoinText = ("+" + newMissileUpgradeCount + " FOR " + "<color=#" + OrangeColor + ">" + missileBasePrice + "</color>");						
				float textWidth = windowButtonTextMiddleCenter.CalcSize( new GUIContent( textAndCoinText ) ).x;
				
				// Centers text and coin together on the button: the text starts left of center by
				// half its width, plus half a coin width, plus a fifth of a coin.
				Rect missileTextLabel = new Rect(missileRect.x + missileRect.width/2 - (textWidth/2 + coinTextureSize.x/2 + coinTextureSize.x/5), missileRect.y, textWidth, missileRect.height);
				GUI.Label(missileTextLabel, textAndCoinText, windowButtonTextMiddleCenter);	
							
				// The coin follows the text after a gap of 0.1 coin width and is centered
				// vertically on the label.
				Rect missileTextureRect = new Rect(missileTextLabel.x + missileTextLabel.width + coinTextureSize.x*0.1f, missileTextLabel.y + missileTextLabel.height/2 - coinTextureSize.y/2, coinTextureSize.x , coinTextureSize.y);
				GUI.DrawTexture(missileTextureRect, MoneyTexture);				
			} 																	

			if(userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxGuidedMissileCount() < userPlanesBaseProperties[selectedPlaneNumber].getMaxGuidedMissileCount()){
				
				//Guided Missile 
				int guidedMissileBasePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice( userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxGuidedMissileCount(), "GuidedMissileContainer", userSelectionsScript.getSelectedPlane());				
				int newGuidedMissileCount = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
				int newGuidedMissileUpgradeCount = newGuidedMissileCount - userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxGuidedMissileCount();
				
				Rect guidedMissileRect = new Rect(upgradeGuidedMissileContainerRect.x + upgradeGuidedMissileContainerRect.width + rowSpace, guidedMissileContainerRect.y, windowButtonSize.x, windowButtonSize.y);
				guidedMissileCountUpgradeButton = GUI.Button(guidedMissileRect, string.Empty, windowUpgradeButtonMiddleCenterStyle);										
				
				string textAndCoinText = ("+" + newGuidedMissileUpgradeCount + " FOR " + "<color=#" + OrangeColor + ">" + guidedMissileBasePrice + "</color>");						
				float textWidth = windowButtonTextMiddleCenter.CalcSize( new GUIContent( textAndCoinText ) ).x;
				
				Rect guidedMissileTextLabel = new Rect(guidedMissileRect.x + guidedMissileRect.width/2 - (textWidth/2 + coinTextureSize.x/2 + coinTextureSize.x/5), guidedMissileRect.y, textWidth, guidedMissileRect.height);
				GUI.Label(guidedMissileTextLabel, textAndCoinText, windowButtonTextMiddleCenter);	
							
				Rect guidedMissileTextureRect = new Rect(guidedMissileTextLabel.x + guidedMissileTextLabel.width + coinTextureSize.x*0.1f, guidedMissileTextLabel.y + guidedMissileTextLabel.height/2 - coinTextureSize.y/2, coinTextureSize.x , coinTextureSize.y);
				GUI.DrawTexture(guidedMissileTextureRect, MoneyTexture);				
			}			
		}
				
		// Drawn after both branches, so the counts or the not-available text show whether or not a
		// buy button exists.
		GUI.Label(upgradeMissileContainerRect, missileCountN, middleLeftStyle);			
		GUI.Label(upgradeGuidedMissileContainerRect, guidedMissileCountN, middleLeftStyle);			
		
		//Upgrade button position
		Rect upgradeSpeedRect = new Rect(speedFullProgressRect.x + speedFullProgressRect.width + rowSpace, speedFullProgressRect.y + speedFullProgressRect.height/2 - windowButtonSize.y/2, windowButtonSize.x, windowButtonSize.y);
		Rect upgradeSteeringRect = new Rect(upgradeSpeedRect.x, steeringFullProgressRect.y + steeringFullProgressRect.height/2 - windowButtonSize.y/2, windowButtonSize.x, windowButtonSize.y);
		Rect upgradeArmorRect = new Rect(upgradeSpeedRect.x, armorFullProgressRect.y + armorFullProgressRect.height/2 - windowButtonSize.y/2, windowButtonSize.x, windowButtonSize.y);
					
		//Upgrade buttons with texts and monty (Speed)		
		if(userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSpeed() < userPlanesBaseProperties[selectedPlaneNumber].getMaxSpeed()){			
			
			int basePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice( userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSpeed(), "Speed", userSelectionsScript.getSelectedPlane() );				
			int newValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			float valueWidth = (newValue - userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSpeed()) * speedBaseWith / speedMax;
			Rect changeValueRect = new Rect(speedProgressRect.x + speedProgressRect.width, speedProgressRect.y, valueWidth, speedProgressRect.height);
			GUI.DrawTexture(changeValueRect, upgradeProgressTexture);
			
			string textAndCoinText = "UPGRADE FOR " + "<color=#" + OrangeColor + ">" + basePrice + "</color>";			
			Vector2 textWidth = windowButtonTextMiddleCenter.CalcSize( new GUIContent( textAndCoinText ) );
		
			// The button is drawn with empty text before the label and coin, so those two render
			// on top of it.
			speedUpgradeButton = GUI.Button(upgradeSpeedRect, string.Empty, windowUpgradeButtonMiddleCenterStyle);										

			// Unlike the steering and armor labels, this label takes the full button height rather
			// than the measured text height.
			Rect upgradeTextLabel = new Rect(upgradeSpeedRect.x + upgradeSpeedRect.width/2 - (textWidth.x/2 + coinTextureSize.x/2), upgradeSpeedRect.y + upgradeSpeedRect.height/2 - windowButtonSize.y/2, textWidth.x, windowButtonSize.y);
			Rect coinTextureRect = new Rect(upgradeTextLabel.x + upgradeTextLabel.width + coinTextureSize.x*0.1f, upgradeSpeedRect.y + upgradeSpeedRect.height/2 - coinTextureSize.y/2, coinTextureSize.x , coinTextureSize.y);
			
			GUI.Label(upgradeTextLabel, textAndCoinText, windowButtonTextMiddleCenter);	
			GUI.DrawTexture(coinTextureRect, MoneyTexture);
		}

		//Upgrade buttons with texts and monty (Steering)
		if(userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSteering() < userPlanesBaseProperties[selectedPlaneNumber].getMaxSteering()){

			int steeringBasePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice( userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSteering(), "Steering", userSelectionsScript.getSelectedPlane() );
			int newSteeringValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			float steeringValueWidth = (newSteeringValue - userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSteering()) * steeringBaseWith / steeringMax;
			Rect changeSteeringValueRect = new Rect(steeringProgressRect.x + steeringProgressRect.width, steeringProgressRect.y, steeringValueWidth, steeringProgressRect.height);
			GUI.DrawTexture(changeSteeringValueRect, upgradeProgressTexture);
								
			string textAndCoinText = "UPGRADE FOR " + "<color=#" + OrangeColor + ">" + steeringBasePrice + "</color>";						
			Vector2 textWidth = windowButtonTextMiddleCenter.CalcSize( new GUIContent( textAndCoinText ) );
			
			steeringUpgradeButton = GUI.Button(upgradeSteeringRect, string.Empty, windowUpgradeButtonMiddleCenterStyle);										
						
			Rect steeringTextLabel = new Rect(upgradeSteeringRect.x + upgradeSteeringRect.width/2 - (textWidth.x/2 + coinTextureSize.x/2), upgradeSteeringRect.y + upgradeSteeringRect.height/2 - textWidth.y/2, textWidth.x, textWidth.y);
			GUI.Label(steeringTextLabel, textAndCoinText, windowButtonTextMiddleCenter);	
			
			Rect steeringTextureRect = new Rect(steeringTextLabel.x + steeringTextLabel.width + coinTextureSize.x*0.1f, upgradeSteeringRect.y + upgradeSteeringRect.height/2 - coinTextureSize.y/2, coinTextureSize.x , coinTextureSize.y);
			GUI.DrawTexture(steeringTextureRect, MoneyTexture);
		}

		//Upgrade buttons with texts and monty (Armor)
		if(userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneArmor() < userPlanesBaseProperties[selectedPlaneNumber].getMaxArmor()){
			
			int armorBasePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice( userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneArmor(), "Armor", userSelectionsScript.getSelectedPlane() );
			int newArmorValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			float armorValueWidth = (newArmorValue - userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneArmor()) * armorBaseWith / armorMax;
			Rect changeArmorValueRect = new Rect(armorProgressRect.x + armorProgressRect.width, armorProgressRect.y, armorValueWidth, armorProgressRect.height);
			GUI.DrawTexture(changeArmorValueRect, upgradeProgressTexture);
			
			string textAndCoinText = "UPGRADE FOR " + "<color=#" + OrangeColor + ">" + armorBasePrice + "</color>";						
			Vector2 textWidth = windowButtonTextMiddleCenter.CalcSize( new GUIContent( textAndCoinText ) );

			armorUpgradeButton = GUI.Button(upgradeArmorRect, string.Empty, windowUpgradeButtonMiddleCenterStyle);										

			Rect armorTextLabel = new Rect(upgradeArmorRect.x + upgradeArmorRect.width/2 - (textWidth.x/2 + coinTextureSize.x/2), upgradeArmorRect.y + upgradeArmorRect.height/2 - textWidth.y/2, textWidth.x, textWidth.y);
			GUI.Label(armorTextLabel, textAndCoinText, windowButtonTextMiddleCenter);	
			
			Rect armorTextureRect = new Rect(armorTextLabel.x + armorTextLabel.width + coinTextureSize.x*0.1f, upgradeArmorRect.y + upgradeArmorRect.height/2 - coinTextureSize.y/2, coinTextureSize.x , coinTextureSize.y);
			GUI.DrawTexture(armorTextureRect, MoneyTexture);
		}
		
		// All drawing is done by this point. The code below acts on the button results gathered
		// above.
		GUI.EndGroup();
		 				
		//---------------------------------------------BUTTONS---------------------------------------------------
		bool insufficientResourceShowMessage = false;
		
		//Buttons(Speed)
		if(speedUpgradeButton){			
			// The buy sound plays on every press, whether or not the purchase goes through.
			audio.PlayOneShot(buyUpgradeAudio);			
			
			int basePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice( userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSpeed(), "Speed", userSelectionsScript.getSelectedPlane() );				
			int newValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			if(objectsAndListsScript.getUserMoney() >= basePrice){				
				userPlanesBaseProperties[selectedPlaneNumber].setCurrentPlaneSpeed(newValue);			
				int upgradedUserMoney = objectsAndListsScript.getUserMoney() - basePrice;
				objectsAndListsScript.setUserMoney(upgradedUserMoney);							
			} else{
				insufficientResourceShowMessage = true;
			}			
						
			// Cleared so the press is handled only once.
			speedUpgradeButton = false;								
		}
		
		//Buttons (Steering)
		if(steeringUpgradeButton){	
			audio.PlayOneShot(buyUpgradeAudio);
			
			int basePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice(userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneSteering(), "Steering", userSelectionsScript.getSelectedPlane() );				
			int newValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			if(objectsAndListsScript.getUserMoney() >= basePrice){
				userPlanesBaseProperties[selectedPlaneNumber].setCurrentPlaneSteering(newValue);							
				int upgradedUserMoney = objectsAndListsScript.getUserMoney() - basePrice;
				objectsAndListsScript.setUserMoney(upgradedUserMoney);							
			} else{
				insufficientResourceShowMessage = true;
			}									
			
			steeringUpgradeButton = false;
		}
		
		//Buttons (Armor)
		if(armorUpgradeButton){	
			audio.PlayOneShot(buyUpgradeAudio);
			
			int basePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice(userPlanesBaseProperties[selectedPlaneNumber].getCurrentPlaneArmor(), "Armor", userSelectionsScript.getSelectedPlane() );				
			int newValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			if(objectsAndListsScript.getUserMoney() >= basePrice){
				userPlanesBaseProperties[selectedPlaneNumber].setCurrentPlaneArmor(newValue);
				int upgradedUserMoney = objectsAndListsScript.getUserMoney() - basePrice;
				objectsAndListsScript.setUserMoney(upgradedUserMoney);							
			} else{
				insufficientResourceShowMessage = true;
			}									
			
			armorUpgradeButton = false;
		}

		//Buttons (Missile)
		if(missileCountUpgradeButton){	
			audio.PlayOneShot(buyUpgradeAudio);

			int basePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice(userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxMissileCount(), "MissileContainer", userSelectionsScript.getSelectedPlane() );				
			int newValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			if(objectsAndListsScript.getUserMoney() >= basePrice){
				userPlanesBaseProperties[selectedPlaneNumber].setCurrentMaxMissileCount(newValue);
				int upgradedUserMoney = objectsAndListsScript.getUserMoney() - basePrice;
				objectsAndListsScript.setUserMoney(upgradedUserMoney);

			} else{
				insufficientResourceShowMessage = true;
			}
			
			missileCountUpgradeButton = false;
		}

		//Buttons (Guided Missile)
		if(guidedMissileCountUpgradeButton){	
			audio.PlayOneShot(buyUpgradeAudio);
			
			int basePrice = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).GetUpgradePrice(userPlanesBaseProperties[selectedPlaneNumber].getCurrentMaxGuidedMissileCount(), "GuidedMissileContainer", userSelectionsScript.getSelectedPlane() );				
			int newValue = (GetComponent(typeof(UpgradePlaneController)) as UpgradePlaneController).getNewValue();
			
			if(objectsAndListsScript.getUserMoney() >= basePrice){
				userPlanesBaseProperties[selectedPlaneNumber].setCurrentMaxGuidedMissileCount(newValue);
				int upgradedUserMoney = objectsAndListsScript.getUserMoney() - basePrice;
				objectsAndListsScript.setUserMoney(upgradedUserMoney);							
			} else{
				insufficientResourceShowMessage = true;
			}									
			
			guidedMissileCountUpgradeButton = false;
		}		

		//Show insufficient resource message		
		//Close upgrade window 
		
		if(insufficientResourceShowMessage){						
			GameObject userPropertiesGO = GameObject.Find("UserProperties");
			
			objectsAndListsScript.ShowAddMoneyWindow = true;
			showPlanePropertiesWindow = false;		
	
			insufficientResourceShowMessage = false;
		}
		
		//Back buttons		
		Vector2 backButtonTextWidth = windowUpgradeButtonMiddleCenterStyle.CalcSize( new GUIContent( BackString ) );
		backButtonTextWidth *= 2;
		
		// Centered horizontally in the window, one rowSpace below the guided missile row.
		Rect backButtonForWindowRect = new Rect(upgradeWindowRect.width/2 - backButtonTextWidth.x/2, guidedMissileContainerRect.y + guidedMissileContainerRect.height + rowSpace, backButtonTextWidth.x, backButtonTextWidth.y*0.75f);				
		bool backButtonForWindow = GUI.Button(backButtonForWindowRect, BackString, windowUpgradeButtonMiddleCenterStyle);												
		// In this class, this is the only call to writeUserProperties, so purchases are saved when
		// the window is closed with this button. It also clears AnotherWindowOpened, which
		// ShowPlaneProperties sets on every pass while the window is open.
		if(backButtonForWindow){								
			audio.PlayOneShot(backButtonAudio);
			showPlanePropertiesWindow = false;						
			objectsAndListsScript.AnotherWindowOpened = false;
			
			readAndWriteUserPropertiesScript.writeUserProperties();
		}		
	}
		
	
	
	/// <summary>
	/// Drops this component's references to the textures. The textures themselves are not destroyed
	/// here.
	/// </summary>
	private void OnDestroy(){	
		
		progressTexture = null;		
		fullProgressTexture = null;
		upgradeProgressTexture = null;
		propertiesAreaTexture = null;
		plusTexture = null;
	}	
}
