/*
 * Draws the plane-selection screen's bottom bar, play or buy button, money panel and purchase
 * dialog with immediate-mode GUI. Start collects the shared scene components, builds styles from
 * the GUIUniversal base, and sizes the rectangles and fonts from the screen size. Update re-reads
 * the selected plane and moves the button clear of any ad banner. In OnGUI, an owned plane gets
 * Play, which saves user properties and loads the game scene. An unowned plane gets Buy, which
 * opens a modal window whose Yes takes the price off the money, marks the plane owned and saves.
 */
using System.Collections.Generic;

using UnityEngine;


public class GUIButtons : GUIUniversal {
	
	private UserSelections userSelectionsScript;
	private GameObject userSelectionGameObject;
	
	private ObjectsAndLists objectsAndListsScript;

	
	private ReadandWriteUserProperties writeUserPropScript;

	private WeaponsVerticalSwipe weaponsSwipeScript;
	private PlaneSwipeTouch planeSwipeTouchScript;
	private GoogleMobileAdsDemoScript googleAdmobScript;

	/// <summary>
	/// Index into ownedPlaneList and userPlanesBaseProperties, re-read each Update so a selection
	/// change shows on the next OnGUI pass.
	/// </summary>
	private int selectedPlaneNumber;
	
	private List<UsersPlaneBaseProperties> userPlanesBaseProperties;
	private List<bool> ownedPlaneList;
	
	private GUIStyle backButtonStyle, nextButtonStyle, buttonLabelStyle, buttonStyle, infoLabelStyle;
	private GUIStyle moneyButtonStyle, moneyLabelStyle, addMoneyButtonStyle;

	private bool backButton,nextButton,buyButton;
	/// <summary>
	/// While showBuyWindow is true, OnGUI draws the modal buy window on every pass; Buy sets it and
	/// any of the window's three buttons clears it.
	/// </summary>
	private bool showWarnWindow, showBuyWindow;
		
	public static bool interstitialShowed = false;
	
	private bool 	enoughMachineGunAmmo 	= true;
	private bool 	enoughMissileAmmo 		= true;
	private bool	enoughGuidedMissileAmmo = true;
	
	Vector2 buttonSize;
	Rect noButtonRect, yesButtonRect, inAppWindowRect;
	Vector2 inAppButtonSize;
	float rowSpaceSize;

	Rect nextButtonRect;
	Rect bottomLineRect, bottomLine2Rect;

	
	//addMoneyButtonSize - moneyGroupRect - addMoneyButtonRect - moneyTextureSize 
	Vector2 addMoneyButtonSize;
	Rect moneyGroupRect, addMoneyButtonRect;
	Vector2 moneyTextureSize;

	Rect warnWindowRect;
	

	void Start(){

		GameObject googleAdmobGameObject = GameObject.Find ("AnalyticsAdmob");
		if (googleAdmobGameObject) {
			googleAdmobScript = googleAdmobGameObject.GetComponent (typeof(GoogleMobileAdsDemoScript)) as GoogleMobileAdsDemoScript;
		}
		
		GameObject PlaneAndWeaponSwipe = GameObject.Find ("PlaneAndWeaponSwipe");
		try{
			weaponsSwipeScript = PlaneAndWeaponSwipe.GetComponent (typeof(WeaponsVerticalSwipe)) as WeaponsVerticalSwipe;
		}catch(UnityException){	
			Debug.Log ("planeAndWeaponSwipeGO not found!");
		}
		
		userSelectionGameObject = GameObject.Find ("UserSelection");
		
		try{
			userSelectionsScript = userSelectionGameObject.GetComponent (typeof(UserSelections)) as UserSelections;
			objectsAndListsScript = userSelectionGameObject.GetComponent (typeof(ObjectsAndLists)) as ObjectsAndLists;
			
			// These reads supply the ownership, selection and price lookups used by OnGUI and the
			// buy window.
			ownedPlaneList = objectsAndListsScript.getOwnedPlaneList ();
			selectedPlaneNumber = userSelectionsScript.getSelectedPlane ();
			userPlanesBaseProperties = objectsAndListsScript.getUserPlaneBaseProperties ();
		}catch(UnityException){
			Debug.Log ("userSelectionGameObject not found!");
		}
		
		GameObject PlaneAndWeaponSwipeGameObject = GameObject.Find ("PlaneAndWeaponSwipe");

		try{
			planeSwipeTouchScript = PlaneAndWeaponSwipeGameObject.GetComponent (typeof(PlaneSwipeTouch)) as PlaneSwipeTouch;
		}catch(UnityException){
			Debug.LogError ("planeAndWeaponSwipeGameObject not found!");
		} 
				
		GameObject readExternalXMLGameObject = GameObject.Find ("ReadandWriteFromXML");
		writeUserPropScript = readExternalXMLGameObject.GetComponent (typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;
		
		//show back button and bottom line
		// NextButtonStyle builds a new style on each read, so back and next keep their own
		// backgrounds.
		backButtonStyle					= 	NextButtonStyle;
		backButtonStyle.active.background= 	BackButtonClickedTexture;
		backButtonStyle.normal.background= 	BackButtonTexture;
		
		nextButtonStyle					= 	NextButtonStyle;
		nextButtonStyle.active.background=	NextButtonClickedTexture;
		nextButtonStyle.normal.background=	NextButtonTexture;

		// MiddleCenterStyle builds a new style on each read, so each of these is its own object.
		buttonLabelStyle 				= 	MiddleCenterStyle;
		buttonLabelStyle.fontSize		=	ButtonStringSize;
		
		buttonStyle						=	MiddleCenterStyle;
		buttonStyle.fontSize			=	ButtonStringSize;
		buttonStyle.active.background	=	WarnButtonClickedTexture;
		buttonStyle.normal.background	=	WarnButtonTexture;
		
		infoLabelStyle					=	MiddleCenterStyle;
		infoLabelStyle.fontSize			=	InfoStringSize;
		
		
		addMoneyButtonStyle 						=	MiddleCenterStyle;
		addMoneyButtonStyle.active.background		=	PlusClickedTexture;
		addMoneyButtonStyle.normal.background		=	PlusTexture;
		
		moneyButtonStyle 							= 	MiddleCenterStyle;
		moneyButtonStyle.fontSize					= 	PropertiesStringSize;
		moneyButtonStyle.normal.background			=	MoneyBGTexture;
		
		moneyLabelStyle				=	MiddleLeftStyle;
		moneyLabelStyle.fontSize	=	ButtonStringSize;
		
		// The strip covers the bottom thirtieth of the screen: at a height of 720 px it spans y
		// 696 to 720.
		bottomLineRect 	= new Rect (0, Screen.height*29f / 30, Screen.width, Screen.height / 30f);
		// Without the "AnalyticsAdmob" object there is no banner, and the layout is the one for no ad.
		if (googleAdmobScript) {
			bottomLine2Rect = new Rect (0, bottomLineRect.y-Screen.height/30f, Screen.width, googleAdmobScript.GetAdSize ().y);
		}

		BottomLineRect	= bottomLineRect;
		bottomLine2Rect	= bottomLineRect;
		
		///////////////////////////////ALL GUI INVIDIAL RECTANGLE SIZE - STYLE PROPERTIES
		//Size of NextButton
		buttonSize = new Vector2 (Screen.width/7f,Screen.height/8f);
			
		// With no ad script or a zero-height banner, the button sits just above bottomLine2Rect.
		// Example at 1280x720: the button is 182.9x90 and the strip is at y 696 with height 24, so
		// the rect lands at x 1073.1, y 606.
		if(!googleAdmobScript || googleAdmobScript.GetAdSize ().y == 0f){
			nextButtonRect = new Rect(Screen.width- (bottomLine2Rect.height+buttonSize.x), bottomLine2Rect.y-buttonSize.y,
			                          buttonSize.x,buttonSize.y);
		}else{
			// Otherwise the button is lifted above the banner: with a 50 px banner at 720 px
			// height, y = 720 - 50 - 90 = 580.
			nextButtonRect = new Rect(Screen.width- (bottomLine2Rect.height+buttonSize.x), Screen.height-googleAdmobScript.GetAdSize ().y-buttonSize.y, 
			                          buttonSize.x,buttonSize.y);
		}

		
		
		
		//Size of AddMoneyButton
		addMoneyButtonSize = new Vector2 (Screen.height/12f,Screen.height/12f);
		// The money panel sits at the left edge under the top line, one sixth of the screen wide
		// and one twelfth high.
		moneyGroupRect = new Rect(0, TopLineRect.height, Screen.width/6f, Screen.height/12f);
		addMoneyButtonRect = new Rect(0,TopLineRect.y+TopLineRect.height, addMoneyButtonSize.x, addMoneyButtonSize.y);
		
		//TopRight - Money texture size
		moneyTextureSize = new Vector2(moneyGroupRect.height*0.6f, moneyGroupRect.height*0.6f);
		
		
		// The dialog is centred because 1/3.5 is half of 1/1.75. At 1280x720 it is 731.4 by 360,
		// placed at x 274.3, y 180.
		warnWindowRect = new Rect(Screen.width/2f-Screen.width/3.5f, Screen.height/4f,Screen.width/1.75f, Screen.height/2f);
		
		// No and Yes use window-local coordinates because GUI.ModalWindow draws its contents
		// relative to the window. They are centred on the quarter and three-quarter marks, at
		// 3.8/6 of the window height.
		noButtonRect = new Rect (warnWindowRect.width/4-buttonSize.x/2,warnWindowRect.height*3.8f/6,
		                         buttonSize.x,buttonSize.y);
		
		NoButtonRect = noButtonRect;

		yesButtonRect = new Rect(warnWindowRect.width*3/4-buttonSize.x/2, noButtonRect.y,
		                         buttonSize.x, buttonSize.y);

		YesButtonRect = yesButtonRect;
		
		
		// The font grows by one point from 5 until NextString reaches 45% of the button height or
		// 55% of its width. The loop exits on the first size that reaches either limit, so the
		// final size is one step past the last size that fitted both.
		int buttonFontSize = 5; //BUTTON string size
		nextButtonStyle.fontSize = buttonFontSize;
		while(nextButtonStyle.CalcSize (new GUIContent(NextString)).y< nextButtonRect.height*0.45f 
		      && nextButtonStyle.CalcSize (new GUIContent(NextString)).x< nextButtonRect.width*0.55f){
			buttonFontSize++;
			nextButtonStyle.fontSize = buttonFontSize;
		}
		
		
		//others have same estimated font szie
		buttonStyle.fontSize = buttonFontSize;
		WarnButtonStringSize = buttonFontSize;
		
		
		// The fit is measured against the money amount read here, so the number of digits at Start
		// sets this font size.
		int moneyFontSize = 5;
		moneyLabelStyle.fontSize	=	moneyFontSize;
		while((moneyLabelStyle.CalcSize (new GUIContent(objectsAndListsScript.getUserMoney().ToString()))).y< moneyTextureSize.y 
		      && (moneyLabelStyle.CalcSize (new GUIContent(objectsAndListsScript.getUserMoney().ToString())).x< moneyGroupRect.width)){

			moneyFontSize++;
			moneyLabelStyle.fontSize	=	moneyFontSize;
		}
		
		int infoFontSize = 5;
		infoLabelStyle.fontSize = infoFontSize;
		// A single "A" is measured, and the font grows until one line reaches 1/5.5 of the window
		// height: about 65 px in a 360 px window.
		while((infoLabelStyle.CalcSize (new GUIContent("A"))).y< warnWindowRect.height*1/5.5f
		      && (infoLabelStyle.CalcSize (new GUIContent("A"))).x< warnWindowRect.width*0.8f){
			infoFontSize++;
			infoLabelStyle.fontSize = infoFontSize;
		}

		// Screen logging is skipped when GoogleAnalytics.instance is unset.
		if (GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen ("Plane Selection");
		}
	}
	
	/// <summary>
	/// Repeats the Start placement of the button on every frame, so it follows any change in the
	/// banner height that GetAdSize reports.
	/// </summary>
	void Update(){
		selectedPlaneNumber = userSelectionsScript.getSelectedPlane ();

		if(!googleAdmobScript || googleAdmobScript.GetAdSize ().y == 0f){
			nextButtonRect = new Rect(Screen.width- (bottomLine2Rect.height+buttonSize.x), bottomLine2Rect.y-buttonSize.y,
			                          buttonSize.x,buttonSize.y);
		}else{
			nextButtonRect = new Rect(Screen.width- (bottomLine2Rect.height+buttonSize.x), Screen.height-googleAdmobScript.GetAdSize ().y-buttonSize.y, 
			                          buttonSize.x,buttonSize.y);
		}
		
	}

	void OnGUI(){
	
		GUI.depth = 0;

		NextButtonRect 	= nextButtonRect;

		
		// Shows Bottom Line
		GUI.DrawTexture (bottomLineRect, BottomLine2Texture);


		// Make a Next Button
		if (ownedPlaneList [selectedPlaneNumber])
			nextButton = GUI.Button (nextButtonRect, PlayString, nextButtonStyle);
		else{
			// For a plane that is not owned, the same rect shows Buy instead. Pressing it opens
			// the modal and sets AnotherWindowOpened on the shared component.
			buyButton = GUI.Button (nextButtonRect, BuyString, nextButtonStyle);
			
			if (buyButton){
				
				audio.PlayOneShot (ButtonClickAudio);
				showBuyWindow = true;
				buyButton = false;
				objectsAndListsScript.AnotherWindowOpened = true;
			}
		}
		
		
		// The banner is hidden, then StartGame saves and switches scenes.
		if (nextButton) {
			audio.PlayOneShot(ButtonClickAudio);
			if (googleAdmobScript) {
				googleAdmobScript.HideBanner ();
			}
			StartGame ();	
		}
		
		// The window uses id 0 and an empty title, with MiddleCenterStyle as its background style,
		// and is issued again on each pass while the flag holds.
		if (showBuyWindow){
			GUI.ModalWindow (0, warnWindowRect, buyWindowFunction,"",MiddleCenterStyle);
		}

		// The money panel is drawn on every pass, whether or not the dialog is open.
		ShowUserProperties ();
		
	}
	
	/// <summary>
	/// Fetches the writer again instead of reusing the reference from Start. It writes user
	/// properties before LoadLevel, so money and ownership are saved before the scene changes.
	/// </summary>
	void StartGame(){
			
		GameObject readExternalXMLGameObject = GameObject.Find ("ReadandWriteFromXML");
		writeUserPropScript = readExternalXMLGameObject.GetComponent (typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;

		writeUserPropScript.writeUserProperties ();
		
		Application.LoadLevel (GameSceneLoaderSceneName);
	}
	
	/// <summary>
	/// Inside BeginGroup, coordinates are relative to moneyGroupRect. With a panel 213.3 by 60, the
	/// icon is 36 px at (6,12), and the label starts at x 48 and is 165.3 px wide.
	/// </summary>
	void ShowUserProperties(){
		GUI.DrawTexture(TopLineRect, TopLineTexture);
		
		
		//Get Money
		int userCurrentMoney = objectsAndListsScript.getUserMoney ();

		
		//Money Part - Group
		GUI.BeginGroup (moneyGroupRect);
		
		GUI.DrawTexture (new Rect(0, 0, moneyGroupRect.width, moneyGroupRect.height), MoneyBGTexture);

		//Canvas
		Rect moneyTextureRect = new Rect (moneyGroupRect.height*0.1f, moneyGroupRect.height*0.2f, moneyTextureSize.x, moneyTextureSize.y);		
		GUI.DrawTexture (moneyTextureRect,MoneyTexture);

		Rect moneyLabelRect = new Rect (moneyTextureRect.x+moneyTextureRect.width+moneyGroupRect.height*0.1f, 
		                                moneyTextureRect.y, 
		                                moneyGroupRect.width- (moneyTextureRect.x+moneyTextureRect.width+moneyGroupRect.height*0.1f), moneyTextureSize.y);
		GUI.Label (moneyLabelRect, userCurrentMoney.ToString (), moneyLabelStyle);
		

		GUI.EndGroup ();
	}
	
	/// <summary>
	/// GUI.ModalWindow calls this inside the window, so every rect here is window-local. The button
	/// flags are locals, so a press is handled within the same pass that drew the button.
	/// </summary>
	void buyWindowFunction(int windowID){
		
		GUI.DrawTexture (new Rect(0,0,warnWindowRect.width,warnWindowRect.height), WarnWindowTexture); 
		
		bool yesButton 		= false;
		bool noButton 		= false;
		bool addCashButton 	= false;
		
		//Button
		if (objectsAndListsScript.getUserMoney () >= userPlanesBaseProperties [selectedPlaneNumber].getPlanePrice ()) {
			Rect yesButtonResizedRect = new Rect(yesButtonRect.x,yesButtonRect.y, yesButtonRect.width*0.75f, yesButtonRect.height*0.75f);
			yesButton = GUI.Button(yesButtonResizedRect, YesString, buttonStyle);
		} else {
			// Otherwise Add Cash takes Yes's place; it is 1.75 times as wide and starts at two
			// thirds of the window width minus one Yes width.
			Rect addCashButtonResizedRect = new Rect(warnWindowRect.width*4/6-yesButtonRect.width,yesButtonRect.y, yesButtonRect.width*1.75f, yesButtonRect.height*0.75f);
			addCashButton = GUI.Button(addCashButtonResizedRect, AddCashString, buttonStyle);
		}
		
		
		Rect noButtonResizedRect = new Rect(noButtonRect.x,noButtonRect.y, noButtonRect.width*0.75f, yesButtonRect.height*0.75f);
		noButton = GUI.Button(noButtonResizedRect, NoString, buttonStyle);
		
		//Shows Information GUI
		string questionWithInfoString = "BUY FOR <size="+(infoLabelStyle.fontSize+6)+"><color=#FF9933>"+userPlanesBaseProperties [selectedPlaneNumber].getPlanePrice ()+"</color></size>";
		// The measured text size sets the label rect and a square coin icon of the same height.
		// The pair is centred together horizontally, with the icon just after the text.
		Vector2 centerSize = infoLabelStyle.CalcSize (new GUIContent(questionWithInfoString));
		Vector2 moneyImageSize	=	new Vector2(centerSize.y,centerSize.y);

		Rect moneyInfoLabelRect =	new Rect(warnWindowRect.width /2 - (centerSize.x/2 + moneyImageSize.x/2),(warnWindowRect.height-yesButtonRect.y)*5/6- centerSize.y/2	
		,centerSize.x,centerSize.y);
		
		Rect moneyImageRect	=	new Rect(moneyInfoLabelRect.x+moneyInfoLabelRect.width*1.02f,moneyInfoLabelRect.y
		                            ,moneyImageSize.x,moneyImageSize.y);

		GUI.Label(moneyInfoLabelRect, questionWithInfoString, infoLabelStyle);
		GUI.DrawTexture (moneyImageRect, MoneyTexture);
		


		
		
		// Only one branch runs on a pass. No and Yes both clear AnotherWindowOpened.
		if (noButton) {
			audio.PlayOneShot(BackButtonAudio);
			showBuyWindow = false;
			buyButton = false;
			objectsAndListsScript.AnotherWindowOpened = false;
			
		} else if (yesButton) {
			audio.PlayOneShot (BuyAudio);
			showBuyWindow = false;
			
			//Update Money
			objectsAndListsScript.AnotherWindowOpened = false;
			// The price is subtracted from the current money: 1200 minus a 500 plane leaves 700.
			objectsAndListsScript.setUserMoney (objectsAndListsScript.getUserMoney ()-userPlanesBaseProperties[selectedPlaneNumber].getPlanePrice ());
			
			//Update Owned Plane List
			ownedPlaneList [selectedPlaneNumber] = true;
			// The modified list is passed back to ObjectsAndLists before the save.
			objectsAndListsScript.setOwnedPlaneList (ownedPlaneList);
			
			//Save 
			writeUserPropScript.writeUserProperties ();
			
		} else if (addCashButton) {
			audio.PlayOneShot (ButtonClickAudio);

			showBuyWindow = false;
			addCashButton = false;

			objectsAndListsScript.AnotherWindowOpened = false;
			// Instead of buying, this closes the buy window and sets ShowAddMoneyWindow on the
			// shared component.
			objectsAndListsScript.ShowAddMoneyWindow = true;
			
		}
		
	}
}
