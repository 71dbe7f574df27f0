/*
 * Shows the plane's three equipped weapons as a tappable strip, and on tap opens a window with
 * three vertical weapon columns (machine guns, missiles, guided missiles). In the window the
 * player can drag a column, tap its arrows, or buy ammo. OnGUI draws the strip and shows either
 * the weapon window (windowFunction) or the buy window (buyWindowFunction). windowFunction reads
 * the first touch and passes it to moveWeapon, which shifts the touched column and asks
 * FindSelectedWeapon which index sits in the centre band. After the drag ends,
 * selectedWeaponToCenter glides the column until weaponPosition snaps every rect back onto the
 * fixed slots. Choices live in the selected*Number fields and reach UserSelections only when the
 * close button is handled. Start must build every rect, style and slot list before the first
 * OnGUI.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Reads shared styles, textures and layout rects such as MiddleCenterStyle, BottomLineRect,
/// WarnButtonTexture and WeaponTopBGTexture from GUIUniversal, and draws everything with
/// immediate-mode GUI calls.
/// </summary>
public class WeaponsVerticalSwipe : GUIUniversal
{
	//DECLERATION OF SOME VARIABLES USED FOR MOVING USER THE PLANE
	private int screenWidth, screenHeight;								//SCREEN PROPERTIES
	/// <summary>
	/// Set in Start as the reference size divided by the actual screen size, so a 512-pixel-wide
	/// screen gives a width ratio of 2.
	/// </summary>
	private float screenWRatio, screenHRatio;							// 1024, 768 
	private Vector2 firstTouchPos, lastTouchPos;						// USED FOR TOUCHING
	private float touchTime;												
	/// <summary>
	/// windowFunction sets this each call from the screen width and frame time before centring.
	/// moveWeapon declares a local of the same name, which hides this field inside that method.
	/// </summary>
	private float moveObjectSpeed;										//MOVING SPEED OF OBJECT LIKE MONEY, LEVEL3 OBJECT, SO THIS SPEED CAN PROVIDE EQUAL SPEED
	/// <summary>
	/// At touch end, isSwipe decides whether the column glides to the centre. hasMoveTouch is set
	/// by the Moved branch, and after that a stationary finger still counts as a swipe.
	/// </summary>
	private bool isSwipe, hasMoveTouch;									//IS USER SWIPE
	private enum touchDirections {UP, DOWN};
	/// <summary>
	/// Rebuilt on every FindSelectedWeapon call with the indices of the touched column's rects
	/// whose probe point lies inside the selection area. Exactly one or two hits change the
	/// selection; zero or three or more leave it alone.
	/// </summary>
	private List<int> selectionAreaWeapons;
	/// <summary>
	/// weaponToCenter is set when a drag ends and makes each window call run selectedWeaponToCenter
	/// until the selected weapon reaches the centre slot. showWeaponWindow makes OnGUI show the
	/// modal weapon window.
	/// </summary>
	private bool weaponToCenter, showWeaponWindow;						//WEAPONS TRY TO MOVE CENTER AGAIN
	/// <summary>
	/// Holds the close button's return from the previous window call, because the button is drawn
	/// in drawTextures after this value is tested. A click therefore takes effect one GUI call
	/// later.
	/// </summary>
	private bool xButton;
	/// <summary>
	/// A request flag: the next window call runs weaponPosition, pauses touch input and stops
	/// centring. It is raised both when the window is opened from the strip and when a glide
	/// reaches the centre.
	/// </summary>
	private bool weaponWindowOpened;
	
	private Rect weaponSelectWindow;

	/// <summary>
	/// Index of the machine gun currently shown in the centre slot. It indexes
	/// machineGunBaseProperties, machineGunTextureList and ownedMachineGunList, and the arrows keep
	/// it between 0 and 3.
	/// </summary>
	private int selectedMachineGunNumber;
	/// <summary>
	/// Missile counterpart of the field above, also kept between 0 and 3 by the arrows.
	/// </summary>
	public int selectedMissileNumber;
	/// <summary>
	/// Guided-missile counterpart, kept between 0 and 2 by the arrows.
	/// </summary>
	private int selectedGuidedMissileNumber;
	
	/// <summary>
	/// While true, the next window call reloads the three selections from UserSelections and clears
	/// the flag. Closing the window sets it again, so each opening starts from the equipped set.
	/// </summary>
	private bool getEquippedWeapons;
	/// <summary>
	/// Shown by OnGUI only while the weapon window is hidden, through equipBuyWeapon.
	/// </summary>
	private bool showBuyAmmoWeaponWindow;
	
	/// <summary>
	/// Each holds the last return of its price button in drawTextures. The flags stay true while
	/// the weapon window is hidden and are cleared only by the buy window's NO, YES or ADD CASH
	/// branches.
	/// </summary>
	private bool buyMachineGunAmmoButton, equipMachineGunAmmoButton;
	private bool buyMissileAmmoButton, equipMissileAmmoButton;
	private bool buyGuidedMissileAmmoButton, equipGuidedMissileAmmoButton;
	private bool showAddCashWindow;

	private UserSelections userSelectionsScript;
	private PlaneSwipeTouch planeSwipeTouchScript;
	private ObjectsAndLists objectsAndListsScript;
	private ReadandWriteUserProperties writeUserPropScript;
	private GUIObjects guiObjectsScript;
	
	/// <summary>
	/// Records the column the last touch began in, and selects which lists the drag, the selection
	/// test and the centring work on.
	/// </summary>
	private enum weaponChange {MACHINEGUN, MISSILE, GUIDEDMISSILE};
	
	// TEXTURES
	GameObject userSelectionGameObject;							//PLANE MODEL OBJECT
	
	private Texture weaponWindowBottomTexture;
	private Texture weaponWindowTopTexture;
	private Texture weaponLeftVerticalTexture;
	private Texture weaponMiddleVerticalTexture;
	private Texture weaponRightVerticalTexture;
	private Texture weaponWindowBackGroundTexture;
	private Texture weaponXTexture;
	private Texture weaponXClickedTexture;

	public Texture weaponTransparentBG;
	
	public Texture weaponPropertiesTexture;
	public Texture weaponPropertiesFullTexture;

	public List<Texture> machineGunTextureList;
	
	public List<Texture> missileTextureList;

	public List<Texture> guidedMissileTextureList;

	/// <summary>
	/// The Base lists are fixed slot rects built once by weaponBasePosition. The matching Position
	/// lists are the live rects that drawTextures draws and that dragging and centring move.
	/// </summary>
	private List<Rect> machineGunTextureBasePosition;
	private List<Rect> machineGunTexturePosition;
	
	private List<Rect> missileTextureBasePosition;
	private List<Rect> missileTexturePosition;
	
	private List<Rect> guidedMissileTextureBasePosition;
	private List<Rect> guidedMissileTexturePosition;
	
	/// <summary>
	/// Rebuilt on each window call around the centre slot of each column. FindSelectedWeapon tests
	/// the dragged tiles against them.
	/// </summary>
	private Rect machineGunSelectAreaRect;
	private Rect missileSelectAreaRect;
	private Rect guidedMissileSelectAreaRect;
	
	/// <summary>
	/// Refers to the same list object as one of the three live Position lists, so rects moved
	/// through it move what drawTextures draws. It is reassigned whenever a touch begins inside the
	/// window.
	/// </summary>
	private List<Rect> weaponsTexture;
	
	/// <summary>
	/// Filled in Start from ObjectsAndLists. Stats, ammo and prices are read from these lists, and
	/// ammo purchases are written back through their setters.
	/// </summary>
	private List<MachineGunBaseProperties> machineGunBaseProperties;
	private List<MissileBaseProperties> missileBaseProperties;
	private List<GuidedMissileBaseProperties> guidedMissileBaseProperties;

	/// <summary>
	/// Filled in Start from ObjectsAndLists. Each flag decides whether the close button equips the
	/// matching selected weapon and whether a price button is drawn for it.
	/// </summary>
	private List<bool> ownedMachineGunList;
	private List<bool> ownedMissileList;
	private List<bool> ownedGuidedMissileList;



	/// <summary>
	/// Its default value is MACHINEGUN, so before any touch the centring and selection code works
	/// on the machine-gun column.
	/// </summary>
	private weaponChange changedWeapon;
	private touchDirections touchDirection;
	
	/// <summary>
	/// Counts down by one on each window call that has no touch and no centring. While it is above
	/// zero, touches are ignored, so a finger still down from the opening tap cannot start a drag.
	/// </summary>
	private int waitTouch = 0;
	
	private Texture buttonTexture;
	private Texture buttonTextureClicked;
	private Texture windowTexture;
	private Texture moneyTexture;

	public AudioClip buttonClickAudio;
	public AudioClip backButtonAudio;
	public AudioClip weaponSelectAudio;
	public AudioClip buyAmmoAudio;



	private GUIStyle middleCenterStyle;
	private GUIStyle middleRightStyle;
	private GUIStyle middleHeaderCenterStyle;
	private GUIStyle middleButtonCenterStyle;

	private GUIStyle infoLabelStyle;
	private GUIStyle buttonStyle;

	private GUIStyle ammoMiddleCenterStyle;
	private GUIStyle ammoCalculateSizeStyle;
	
	private Rect weaponAreaGroupRect;
	private Rect machineGunBGRect;
	private Rect machineAmmoBGRect;
	
	/// <summary>
	/// One third of the strip group's width by the full group height; each of the three summary
	/// columns uses one such cell.
	/// </summary>
	private Vector2 oneWeaponSize;

	private Rect machineGunNameWRect;

	private Rect weaponWindowTopRect;
	private Rect weaponLeftVerticalRect;
	private Rect weaponMiddleVerticalFirstRect;
	private Rect weaponWindowBottomRect;
	private Rect weaponMiddleVerticalSecondRect;
	private Rect weaponRightVerticalRect;

	private Rect machineGunUpOkRect;
	private Rect machineGunDownOkRect;
	
	private Rect missileUpOkRect;
	private Rect missileGunDownOkRect;
	
	private Rect guidedMissileGunUpOkRect;
	private Rect guidedMissileGunDownOkRect;
	
	private Rect transparentTopRect;
	private Rect transparentBottomRect;
	
	private Rect machineGunDamageLabelRect;
	private Rect machineGunFireRateLabelRect;
	private Rect machineGunRangeLabelRect;

	private Rect warnWindowRect;
	
	private float weaponTextureSize;

	
	private Rect machineGun3BaseRect;

	private Rect missile3BaseRect;
	
	private Rect guidedMissile2BaseRect;
	
	/// <summary>
	/// Makes the click sound play once per buy request, even though OnGUI sees the buy flag on many
	/// calls. It is reset whenever the buy window closes.
	/// </summary>
	private bool playClickAudio;
	
	/// <summary>
	/// Slot index of the centre rect in each Base list (Count / 2, so 3 for seven slots and 2 for
	/// five). It is set in windowFunction only for the column named by changedWeapon.
	/// </summary>
	private int selectionAreaMGPositionNumber;
	private int selectionAreaMiPositionNumber;
	private int selectionAreaGMPositionNumber;

	private Texture weaponUpOk;
	private Texture weaponUpOkClicked;
	private Texture weaponDownOk;
	private Texture weaponDownOkClicked;

	private Rect buyWindowRect;
	private Rect selectionArea;

	private int findedWeapon;
	/// <summary>
	/// The centre-slot index of whichever column changedWeapon names; selectedWeaponToCenter uses
	/// it to find the tile to compare against the centre slot.
	/// </summary>
	private int selectedWeaponNumber;

	private GoogleMobileAdsDemoScript googleAdmobScript;

	public void setShowWeaponWindow(bool showWeaponWindow)
	{
		// Only sets the visibility flag. Unlike the strip button, it does not raise
		// weaponWindowOpened, so no snap or touch pause happens on the first window call.
		this.showWeaponWindow = showWeaponWindow;
	}
	
	private void Start()
	{
		// Cached once, so the layout rects built below keep their sizes even if the screen later
		// changes. OnGUI rebuilds only the strip group from the live Screen values.
		screenWidth = Screen.width;											//USER SCREEN PROPERTIES
		screenHeight = Screen.height;
		// Reference size over actual size; a 2048 x 1536 screen gives 0.5 for both ratios.
		screenWRatio = 1024.0f / screenWidth;									//COMPARISON WITH EN BOY EKRAN
		screenHRatio = 768.0f / screenHeight;
	
		showWeaponWindow = false;
		weaponWindowOpened = false;
		
		weaponToCenter = false;
		// Makes the first window call load the equipped weapons before anything is drawn or moved.
		getEquippedWeapons = true;

		// WE INITIALIZE ALL VARIABLES OVER 
		userSelectionGameObject = GameObject.Find("UserSelection");
		// Start uses userSelectionsScript unconditionally further down, so a scene without the
		// UserSelection object stops Start with a null reference exception.
		if(userSelectionGameObject != null)
		{
			userSelectionsScript = userSelectionGameObject.GetComponent(typeof(UserSelections)) as UserSelections;
			planeSwipeTouchScript = GetComponent(typeof(PlaneSwipeTouch)) as PlaneSwipeTouch;
			objectsAndListsScript = userSelectionGameObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
			machineGunBaseProperties = objectsAndListsScript.getMachineGunsBaseProperties();
			missileBaseProperties = objectsAndListsScript.getMissilesBaseProperties();
			guidedMissileBaseProperties = objectsAndListsScript.getGuidedMissilesBaseProperties();
			
			ownedMachineGunList = objectsAndListsScript.getOwnedMachineGunList();
			ownedMissileList = objectsAndListsScript.getOwnedMissileList();
			ownedGuidedMissileList = objectsAndListsScript.getOwnedGuidedMissileList();

			guiObjectsScript = userSelectionGameObject.GetComponent(typeof(GUIObjects)) as GUIObjects;
		}
		// writeUserPropScript stays null without this object; it is used only after an ammo
		// purchase is confirmed.
		GameObject readWrite = GameObject.Find("ReadandWriteFromXML");
		if (readWrite != null)
			writeUserPropScript = readWrite.GetComponent(typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;

		GameObject go = GameObject.Find("AnalyticsAdmob");
		if(go)
			googleAdmobScript = go.GetComponent(typeof(GoogleMobileAdsDemoScript)) as GoogleMobileAdsDemoScript;



		
		
		//ALL FONT SIZE SETTING RELATED WITH SCREEN SIZE< GUI PROPERTIES
		middleCenterStyle = MiddleCenterStyle;
		middleRightStyle = MiddleRightStyle;
		middleButtonCenterStyle = MiddleCenterStyle;
		// GUIStyle is a class, so this names the same object as middleCenterStyle. The yellow text
		// colour and the font size fitted later apply to both fields.
		middleHeaderCenterStyle = middleCenterStyle;
		middleHeaderCenterStyle.normal.textColor = Color.yellow;


		// Covers the full width and the lower ten twelfths of the screen; a 768-pixel-high screen
		// gives y 128 and height 640. The rects below are in this window's coordinates.
		weaponSelectWindow = new Rect(0, screenHeight * 2 / 12, screenWidth, screenHeight * 10 / 12);


		// The strip's x is W/2 − W/3 = W/6 and its width is W/2, so it is centred and each of its
		// three columns is W/6 wide. A 1024-wide screen gives x 170.7, width 512 and columns of
		// 170.7.
		weaponAreaGroupRect = new Rect(Screen.width / 2f - Screen.width / 3f, BottomLineRect.y - Screen.height / 3.25f,
		                       Screen.width / 2f, Screen.height / 3.25f);
		oneWeaponSize = new Vector2(weaponAreaGroupRect.width / 3, weaponAreaGroupRect.height);


		// Each weapon's top card is 85% as tall as a column is wide; for a 170.7 column that is
		// 145.1 pixels.
		machineGunBGRect = new Rect(0, 0, oneWeaponSize.x, oneWeaponSize.x * 0.85f);

		// The ammo box fills the rest of the group height below the card. With a 768-high screen
		// the group is 768 / 3.25 = 236.3 tall, leaving 91.2 for the ammo box.
		machineAmmoBGRect = new Rect(machineGunBGRect.x, machineGunBGRect.y + machineGunBGRect.height,
		                             machineGunBGRect.width, weaponAreaGroupRect.height - (machineGunBGRect.y + machineGunBGRect.height));

		// A strip one twentieth of the window high, lying along the window's lower edge at 19/20
		// of its height; it is 32 pixels for a 640-high window.
		weaponWindowTopRect = new Rect(0, weaponSelectWindow.height * 19 / 20,
		                               weaponSelectWindow.width, weaponSelectWindow.height / 20);
		                              
		// The window width is split into 34 units. Bars one unit wide sit at units 0, 11, 22 and
		// 33, leaving three 10-unit columns; at 1024 width a unit is 30.1 pixels.
		weaponLeftVerticalRect = new Rect(0, 0,
		                                  weaponSelectWindow.width / 34, weaponSelectWindow.height);
		weaponMiddleVerticalFirstRect = new Rect(weaponSelectWindow.width * 11 / 34, 0, weaponSelectWindow.width / 34, weaponSelectWindow.height);
		// Starts just right of the left bar, along the window's top edge, one eighteenth of the
		// window high.
		weaponWindowBottomRect = new Rect(weaponLeftVerticalRect.x + weaponLeftVerticalRect.width, 0, weaponWindowTopRect.width, weaponSelectWindow.height / 18);

		weaponMiddleVerticalSecondRect = new Rect(weaponSelectWindow.width * 22 / 34, 0,
		                         weaponSelectWindow.width / 34, weaponSelectWindow.height);
		
		weaponRightVerticalRect = new Rect(weaponSelectWindow.width * 33 / 34, 0,
		                                   weaponSelectWindow.width / 34, weaponSelectWindow.height);

		// Arrow area near the top of the machine-gun column, starting below a strip of the lower
		// strip's height and spanning from the left bar to the first middle bar. At 1024 x 640 it
		// is at y 32, 301.2 wide and 64 high.
		machineGunUpOkRect = new Rect(weaponLeftVerticalRect.x + weaponLeftVerticalRect.width, weaponWindowTopRect.height, 
		                           weaponMiddleVerticalFirstRect.x - weaponLeftVerticalRect.width, weaponSelectWindow.height / 10);

		// Matching arrow area placed directly above the lower strip, at the same width and height
		// as the upper one.
		machineGunDownOkRect = new Rect(machineGunUpOkRect.x,
		                                weaponWindowTopRect.y - weaponSelectWindow.height / 10, 
		                                weaponMiddleVerticalFirstRect.x - weaponLeftVerticalRect.width, 
		                                machineGunUpOkRect.height);

		// Spans exactly the gap between the two middle bars, at the height and y of the
		// machine-gun arrow area.
		missileUpOkRect = new Rect(weaponMiddleVerticalFirstRect.x + weaponMiddleVerticalFirstRect.width,
		                           machineGunUpOkRect.y,
		                           weaponMiddleVerticalSecondRect.x - (weaponMiddleVerticalFirstRect.x + weaponMiddleVerticalFirstRect.width),
		                           machineGunUpOkRect.height);
		
		missileGunDownOkRect = new Rect(missileUpOkRect.x,machineGunDownOkRect.y, missileUpOkRect.width, missileUpOkRect.height);

		// The width is cut so the rect ends at W − (strip height + arrow height), which is where
		// the close button starts. At 1024 x 640 it runs from 692.7 for 235.3 pixels and ends at
		// 928, the close button's x.
		guidedMissileGunUpOkRect = new Rect(weaponMiddleVerticalSecondRect.x + weaponMiddleVerticalSecondRect.width, machineGunUpOkRect.y,
		                                    machineGunUpOkRect.width - (weaponWindowTopRect.height + machineGunUpOkRect.height - weaponRightVerticalRect.width), machineGunUpOkRect.height);
		
		// Uses the missile arrow width, so this lower arrow area is wider than the upper one above
		// it.
		guidedMissileGunDownOkRect = new Rect(guidedMissileGunUpOkRect.x, missileGunDownOkRect.y,
		                                      missileGunDownOkRect.width, missileGunDownOkRect.height);
		
		// Only its height is used below, as the lower limit of the weapon name rects; 640 / 4.5 =
		// 142.2.
		transparentTopRect = new Rect(0, 0,
		                              weaponSelectWindow.width, weaponSelectWindow.height / 4.5f);
		
		transparentBottomRect = new Rect(0, weaponSelectWindow.height * 5 / 7,
		                                 weaponSelectWindow.width, weaponSelectWindow.height * 2 / 6);


		// Fills the space from the bottom of the upper arrow area down to the bottom of
		// transparentTopRect. At 640 high that is y 96 and height 142.2 − 96 = 46.2.
		machineGunNameWRect = new Rect(machineGunUpOkRect.x, machineGunUpOkRect.y + machineGunUpOkRect.height,
		                               machineGunUpOkRect.width, transparentTopRect.y + transparentTopRect.height - machineGunUpOkRect.y - machineGunUpOkRect.height);
		
		// Placed three quarters of the way down the name rect: 96 + 34.7 = 130.7. It is 3/34 of
		// the window in width and height, which is 90.4 x 56.5 at 1024 x 640.
		machineGunDamageLabelRect = new Rect(weaponLeftVerticalRect.x + weaponLeftVerticalRect.width,
		                                     machineGunNameWRect.y + machineGunNameWRect.height * 3 / 4,
		                                     weaponSelectWindow.width * 3 / 34, weaponSelectWindow.height * 3 / 34);

		// The slot lists must exist before weaponPosition indexes them. At this point the selected
		// numbers are still zero, so the first layout centres weapon 0; opening the window
		// re-snaps it to the equipped ones.
		weaponBasePosition();
		weaponPosition();

		// Seeds the selection from the equipped weapons. windowFunction reloads them again on
		// every opening while getEquippedWeapons is true.
		selectedMachineGunNumber = userSelectionsScript.getEquippedMachineGun();
		selectedMissileNumber = userSelectionsScript.getEquippedMissile();
		selectedGuidedMissileNumber = userSelectionsScript.getEquippedGuidedMissile();
		
		// These fields take their style from the MiddleCenterStyle property, and
		// ammoMiddleCenterStyle's size is fitted again further down.
		ammoMiddleCenterStyle = MiddleCenterStyle;
		ammoMiddleCenterStyle.fontSize = PropertiesStringSize - 2;
		
		ammoCalculateSizeStyle = MiddleCenterStyle;
		ammoCalculateSizeStyle.fontSize = PropertiesStringSize;
		
		
		//Assign Global Textures During Loading
		weaponWindowBottomTexture = Resources.Load("Texture/WeaponWindow/ortaSutun") as Texture2D;
		weaponWindowTopTexture = Resources.Load("Texture/WeaponWindow/ortaSutun") as Texture2D;
		weaponLeftVerticalTexture = Resources.Load("Texture/WeaponWindow/solSutun") as Texture2D;
		weaponMiddleVerticalTexture = Resources.Load("Texture/WeaponWindow/ortaSutunnn") as Texture2D;
		weaponRightVerticalTexture = Resources.Load("Texture/WeaponWindow/sagSutun") as Texture2D;
		weaponWindowBackGroundTexture = Resources.Load("Texture/WarnWindow/WarnWindowTexture") as Texture2D;
		weaponXTexture = Resources.Load("Texture/WeaponWindow/exit") as Texture2D;
		weaponXClickedTexture = Resources.Load("Texture/WeaponWindow/exitClick") as Texture2D;

		// The buy window reuses the shared warning-window button, background and money textures
		// from GUIUniversal.
		buttonTexture = WarnButtonTexture;
		buttonTextureClicked = WarnButtonClickedTexture;
		windowTexture = WarnWindowTexture;
		moneyTexture = MoneyTexture;

		weaponUpOk = Resources.Load("Texture/WeaponWindow/weaponDownOk") as Texture2D;
		weaponUpOkClicked = Resources.Load("Texture/WeaponWindow/weaponDownOkClicked") as Texture2D;
		weaponDownOk = Resources.Load("Texture/WeaponWindow/weaponOk") as Texture2D;
		weaponDownOkClicked = Resources.Load("Texture/WeaponWindow/weaponUpOkClicked") as Texture2D;

		// Steps the font size up from 5 until "UNLIMITED" reaches 60% of the ammo box height or
		// half a column's width. The loop stops on the first size that reaches either limit, so
		// the result is one step past the last size that fit both.
		int fontSizeFormatter = 5;
		ammoMiddleCenterStyle.fontSize = fontSizeFormatter;
		while(ammoMiddleCenterStyle.CalcSize(new GUIContent("UNLIMITED")).y < machineAmmoBGRect.height * 0.6f && ammoMiddleCenterStyle.CalcSize(new GUIContent("UNLIMITED")).x < oneWeaponSize.x * 0.5f)
		{
			fontSizeFormatter++;
			ammoMiddleCenterStyle.fontSize = fontSizeFormatter;
		}

		// Same fitting method for the window headers, measured on "FIRE RATE" against 70% of the
		// name rect's height and half its width.
		fontSizeFormatter = 5;
		middleHeaderCenterStyle.fontSize = fontSizeFormatter;
		while(middleHeaderCenterStyle.CalcSize(new GUIContent("FIRE RATE")).y < machineGunNameWRect.height * 0.7f
		      && middleHeaderCenterStyle.CalcSize(new GUIContent("FIRE RATE")).x < machineGunNameWRect.width*0.5f)
		{
			fontSizeFormatter++;
			middleHeaderCenterStyle.fontSize = fontSizeFormatter;
		}
		// The price buttons in the window use the header's fitted size.
		middleButtonCenterStyle.fontSize = fontSizeFormatter;


		// Fits the stat labels so "FIRE RATE" fills the damage label's height or 80% of its width.
		// All stat label and bar rows are sized from this style.
		fontSizeFormatter = 5;
		middleRightStyle.fontSize = fontSizeFormatter;
		while(middleRightStyle.CalcSize(new GUIContent("FIRE RATE")).y < machineGunDamageLabelRect.height
		      && middleRightStyle.CalcSize(new GUIContent("FIRE RATE")).x < machineGunDamageLabelRect.width*0.8f)
		{
			fontSizeFormatter++;
			middleRightStyle.fontSize = fontSizeFormatter;
		}


		weaponTextureSize = machineGunDamageLabelRect.y + machineGunDamageLabelRect.height * 3 - (machineGunUpOkRect.y - machineGunUpOkRect.height);

		// Centred because the x offset W/3.5 is half the width W/1.75; at 1024 wide it is 585.1
		// wide at x 219.4, and it fills the middle half of the screen height.
		warnWindowRect = new Rect(Screen.width / 2f - Screen.width / 3.5f, Screen.height / 4f, Screen.width / 1.75f, Screen.height / 2f);


		// Sizes the buy window's price text so one letter is about a fifth and a half of the
		// window's height, or until it reaches 80% of its width.
		infoLabelStyle = MiddleCenterStyle;
		int fontSize = 5;
		infoLabelStyle.fontSize = 5;
		while(infoLabelStyle.CalcSize(new GUIContent("A")).y < warnWindowRect.height / 5.5f
		      && infoLabelStyle.CalcSize(new GUIContent("A")).x < warnWindowRect.width * 0.8f)
		{
			fontSize++;
			infoLabelStyle.fontSize = fontSize;
		}


		// Button look for YES, NO and ADD CASH, with the pressed texture on the active state.
		buttonStyle = MiddleCenterStyle;
		buttonStyle.fontSize = WarnButtonStringSize;
		buttonStyle.active.background = WarnButtonClickedTexture;
		buttonStyle.normal.background = WarnButtonTexture;

		
	}
	
	
	
	//WE INITIALIZE POSITION OF OBJECTS
	private void weaponBasePosition()
	{
		// Centre slot of the machine-gun column: a square 8/34 of the window width, one unit in
		// from the left and 1.8 damage-label heights below that label's top. At 1024 x 640 that is
		// x 30.1, y 232.4, side 241.
		machineGun3BaseRect = new Rect(weaponSelectWindow.width / 34, machineGunDamageLabelRect.y + machineGunDamageLabelRect.height * 1.8f, weaponSelectWindow.width * 8/34, weaponSelectWindow.width * 8/34);
		
		// Each slot above the centre lies one window height minus one tile height above the next.
		// At 1024 x 640 slot 2 is at y −166.6 and slot 1 at −565.6, far outside the window.
		Rect machineGun2BaseRect = new Rect(machineGun3BaseRect.x, machineGun3BaseRect.y + machineGun3BaseRect.height - weaponSelectWindow.height, machineGun3BaseRect.width, machineGun3BaseRect.height);
		Rect machineGun1BaseRect = new Rect(machineGun3BaseRect.x, machineGun2BaseRect.y + machineGun2BaseRect.height - weaponSelectWindow.height, machineGun3BaseRect.width, machineGun3BaseRect.height);
		Rect machineGun0BaseRect = new Rect(machineGun3BaseRect.x, machineGun1BaseRect.y + machineGun1BaseRect.height - weaponSelectWindow.height, machineGun3BaseRect.width, machineGun3BaseRect.height);
		
		// Slots below the centre are stacked one tile apart, so slots 4 and 5 sit at y 473.4 and
		// 714.4 in the same example.
		Rect machineGun4BaseRect = new Rect(machineGun3BaseRect.x, machineGun3BaseRect.y + machineGun3BaseRect.height, machineGun3BaseRect.width, machineGun3BaseRect.height);
		
		Rect machineGun5BaseRect = new Rect(machineGun3BaseRect.x, machineGun4BaseRect.y + machineGun4BaseRect.height, machineGun3BaseRect.width, machineGun3BaseRect.height);
		Rect machineGun6BaseRect = new Rect(machineGun3BaseRect.x, machineGun5BaseRect.y + machineGun5BaseRect.height, machineGun3BaseRect.width, machineGun3BaseRect.height);
		
		
		// List index equals slot order from the top, and index 3 is the centre that weaponPosition
		// and the selection area rely on.
		machineGunTextureBasePosition = new List<Rect>();
		machineGunTextureBasePosition.Add(machineGun0BaseRect);
		machineGunTextureBasePosition.Add(machineGun1BaseRect);
		machineGunTextureBasePosition.Add(machineGun2BaseRect);
		machineGunTextureBasePosition.Add(machineGun3BaseRect);
		machineGunTextureBasePosition.Add(machineGun4BaseRect);
		machineGunTextureBasePosition.Add(machineGun5BaseRect);
		machineGunTextureBasePosition.Add(machineGun6BaseRect);
		
		// Missile column slots start 13 units from the left, on the same centre row, and are built
		// the same way as the machine-gun slots.
		missile3BaseRect = new Rect(weaponSelectWindow.width * 13 / 34, machineGun3BaseRect.y, weaponSelectWindow.width * 8/34, weaponSelectWindow.width * 8/34);
		
		Rect missile2BaseRect = new Rect(missile3BaseRect.x, missile3BaseRect.y + missile3BaseRect.height - weaponSelectWindow.height, missile3BaseRect.width, missile3BaseRect.height);
		Rect missile1BaseRect = new Rect(missile3BaseRect.x, missile2BaseRect.y + missile2BaseRect.height - weaponSelectWindow.height, missile3BaseRect.width, missile3BaseRect.height);
		Rect missile0BaseRect = new Rect(missile3BaseRect.x, missile1BaseRect.y + missile1BaseRect.height - weaponSelectWindow.height, missile3BaseRect.width, missile3BaseRect.height);
		
		Rect missile4BaseRect = new Rect(missile3BaseRect.x, missile3BaseRect.y + missile3BaseRect.height, missile3BaseRect.width, missile3BaseRect.height);
		
		Rect missile5BaseRect = new Rect(missile3BaseRect.x, missile4BaseRect.y + missile4BaseRect.height, missile3BaseRect.width, missile3BaseRect.height);
		Rect missile6BaseRect = new Rect(missile3BaseRect.x, missile5BaseRect.y + missile5BaseRect.height, missile3BaseRect.width, missile3BaseRect.height);
		
		missileTextureBasePosition = new List<Rect>();
		missileTextureBasePosition.Add(missile0BaseRect);
		missileTextureBasePosition.Add(missile1BaseRect);
		missileTextureBasePosition.Add(missile2BaseRect);
		missileTextureBasePosition.Add(missile3BaseRect);
		missileTextureBasePosition.Add(missile4BaseRect);
		missileTextureBasePosition.Add(missile5BaseRect);
		missileTextureBasePosition.Add(missile6BaseRect);
		
		// The guided-missile column has only five slots, so its centre is index 2 at 24 units from
		// the left.
		guidedMissile2BaseRect = new Rect(weaponSelectWindow.width * 24 / 34, machineGun3BaseRect.y, weaponSelectWindow.width * 8/34, weaponSelectWindow.width * 8/34);
		
		Rect guidedMissile1BaseRect = new Rect(guidedMissile2BaseRect.x, guidedMissile2BaseRect.y + guidedMissile2BaseRect.height - weaponSelectWindow.height, guidedMissile2BaseRect.width, guidedMissile2BaseRect.width);
		Rect guidedMissile0BaseRect = new Rect(guidedMissile2BaseRect.x, guidedMissile1BaseRect.y + guidedMissile1BaseRect.height - weaponSelectWindow.height, guidedMissile2BaseRect.width, guidedMissile2BaseRect.height);
		
		Rect guidedMissile3BaseRect = new Rect(guidedMissile2BaseRect.x, guidedMissile2BaseRect.y + guidedMissile2BaseRect.height, guidedMissile2BaseRect.width, guidedMissile2BaseRect.height);
		Rect guidedMissile4BaseRect = new Rect(guidedMissile2BaseRect.x, guidedMissile3BaseRect.y + guidedMissile3BaseRect.height, guidedMissile2BaseRect.width, guidedMissile2BaseRect.height);
		
		
		// Index 2 must stay the centre because Count / 2 and (Count − 1) / 2 both give 2 for five
		// slots.
		guidedMissileTextureBasePosition = new List<Rect>();
		guidedMissileTextureBasePosition.Add(guidedMissile0BaseRect);
		guidedMissileTextureBasePosition.Add(guidedMissile1BaseRect);
		guidedMissileTextureBasePosition.Add(guidedMissile2BaseRect);
		guidedMissileTextureBasePosition.Add(guidedMissile3BaseRect);
		guidedMissileTextureBasePosition.Add(guidedMissile4BaseRect);
	}
	
	private void weaponPosition()
	{
		// Weapon i goes to slot (Count − 1) / 2 − selected + i, so the selected weapon always
		// lands on the centre slot. For selected 1 the four rects come from slots 2 to 5; for
		// selected 3 they come from slots 0 to 3.
		machineGunTexturePosition = new List<Rect>();
		machineGunTexturePosition.Add(machineGunTextureBasePosition[(machineGunTextureBasePosition.Count - 1) / 2 - selectedMachineGunNumber]);
		machineGunTexturePosition.Add(machineGunTextureBasePosition[(machineGunTextureBasePosition.Count - 1) / 2 - selectedMachineGunNumber + 1]);
		machineGunTexturePosition.Add(machineGunTextureBasePosition[(machineGunTextureBasePosition.Count - 1) / 2 - selectedMachineGunNumber + 2]);
		machineGunTexturePosition.Add(machineGunTextureBasePosition[(machineGunTextureBasePosition.Count - 1) / 2 - selectedMachineGunNumber + 3]);
		
		// Same mapping for the four missiles; any selection from 0 to 3 keeps the slot indices
		// between 0 and 6.
		missileTexturePosition = new List<Rect>();
		missileTexturePosition.Add(missileTextureBasePosition[(missileTextureBasePosition.Count - 1) / 2 - selectedMissileNumber]);
		missileTexturePosition.Add(missileTextureBasePosition[(missileTextureBasePosition.Count - 1) / 2 - selectedMissileNumber + 1]);
		missileTexturePosition.Add(missileTextureBasePosition[(missileTextureBasePosition.Count - 1) / 2 - selectedMissileNumber + 2]);
		missileTexturePosition.Add(missileTextureBasePosition[(missileTextureBasePosition.Count - 1) / 2 - selectedMissileNumber + 3]);
		
		// Three guided missiles over five slots: selected 0 uses slots 2 to 4, and selected 2 uses
		// slots 0 to 2.
		guidedMissileTexturePosition = new List<Rect>();
		guidedMissileTexturePosition.Add(guidedMissileTextureBasePosition[(guidedMissileTextureBasePosition.Count - 1) / 2 - selectedGuidedMissileNumber]);
		guidedMissileTexturePosition.Add(guidedMissileTextureBasePosition[(guidedMissileTextureBasePosition.Count - 1) / 2 - selectedGuidedMissileNumber + 1]);
		guidedMissileTexturePosition.Add(guidedMissileTextureBasePosition[(guidedMissileTextureBasePosition.Count - 1) / 2 - selectedGuidedMissileNumber + 2]);
	}
	
	//DRAW OUR GUI
	private void OnGUI()
	{
		// Rebuilt every call so the strip follows BottomLineRect from GUIUniversal.
		weaponAreaGroupRect = new Rect(Screen.width / 2f - Screen.width / 3f, BottomLineRect.y - Screen.height / 3.25f,
		                               Screen.width / 2f, Screen.height / 3.25f);

		Vector2 buttonDimensions = new Vector2(NextButtonRect.x - (BackButtonRect.x + BackButtonRect.width), BottomLineRect.y - Screen.height * 2f / 3f);
		
		// An invisible button over the whole strip, drawn before the group so the cards drawn on
		// top do not stop it from catching the tap.
		Rect weaponComButtonRect = new Rect(weaponAreaGroupRect.x, weaponAreaGroupRect.y, Screen.width / 2f, Screen.height / 3.25f);
		bool openWeaponWindowButton = GUI.Button(weaponComButtonRect, string.Empty);

		// Rects inside the group are relative to its corner, which is why the card rects start at
		// 0.
		GUI.BeginGroup(weaponAreaGroupRect);

		GUI.DrawTexture(machineGunBGRect, WeaponTopBGTexture);
		GUI.DrawTexture(machineAmmoBGRect, WeaponBottomBGTexture);



		// The ammo box shows the equipped machine gun's count, or the word the ammo font was
		// fitted to when that gun has unlimited ammo.
		if(!machineGunBaseProperties[userSelectionsScript.getEquippedMachineGun()].getMachineGunUnlimitedAmmo())
		{
			GUI.Label(machineAmmoBGRect, machineGunBaseProperties[userSelectionsScript.getEquippedMachineGun()].getMachineGunCurrentAmmo().ToString(), ammoMiddleCenterStyle);
		}
		else
		{
			GUI.Label(machineAmmoBGRect, "UNLIMITED", ammoMiddleCenterStyle);
		}
		
		// The label starts 1/14 of the column height from the top and is 1/13 of it high; the
		// weapon picture fills the rest of the card below it.
		Rect machineGunNameRect = new Rect(0, oneWeaponSize.y/14,oneWeaponSize.x, oneWeaponSize.y/13);
		GUI.Label(machineGunNameRect, "MACHINE GUN", ammoMiddleCenterStyle);

		Rect machineGunRect = new Rect(machineGunNameRect.x, machineGunNameRect.y + machineGunNameRect.height, machineGunNameRect.width, machineGunBGRect.height - machineGunNameRect.height);
		GUI.DrawTexture(machineGunRect, machineGunTextureList[userSelectionsScript.getEquippedMachineGun()]);
		
		// The missile column is the machine-gun column moved one column width right, with the same
		// card, ammo box, label and picture layout.
		Rect missileBGRect = new Rect(machineGunBGRect.x + machineGunBGRect.width, machineGunBGRect.y, machineGunBGRect.width, machineGunBGRect.height);
		GUI.DrawTexture(missileBGRect, WeaponTopBGTexture);
		Rect missileAmmoBGRect = new Rect(missileBGRect.x, missileBGRect.y + missileBGRect.height, machineAmmoBGRect.width, machineAmmoBGRect.height);
		GUI.DrawTexture(missileAmmoBGRect, WeaponBottomBGTexture);
		GUI.Label(missileAmmoBGRect, missileBaseProperties[userSelectionsScript.getEquippedMissile()].getMissileCurrentAmmo().ToString(), ammoMiddleCenterStyle);
		Rect missileNameRect = new Rect(missileBGRect.x, machineGunNameRect.y,oneWeaponSize.x, machineGunNameRect.height);
		GUI.Label(missileNameRect, "MISSILE", ammoMiddleCenterStyle);
		Rect missileRect = new Rect(missileNameRect.x, missileNameRect.y + missileNameRect.height,
		                            missileNameRect.width, machineGunBGRect.height - missileNameRect.height);
		
		GUI.DrawTexture(missileRect, missileTextureList[userSelectionsScript.getEquippedMissile()]);

		// The guided-missile column comes one more column width to the right. Its ammo is always
		// shown as a count.
		Rect guidedMissileBGRect = new Rect(missileBGRect.x + missileBGRect.width, missileBGRect.y, machineGunBGRect.width, machineGunBGRect.height);
		GUI.DrawTexture(guidedMissileBGRect, WeaponTopBGTexture);
		
		Rect guidedMissileAmmoBGRect = new Rect(guidedMissileBGRect.x, guidedMissileBGRect.y + guidedMissileBGRect.height, machineAmmoBGRect.width, machineAmmoBGRect.height);
		GUI.DrawTexture(guidedMissileAmmoBGRect, WeaponBottomBGTexture);
		GUI.Label(guidedMissileAmmoBGRect, guidedMissileBaseProperties[userSelectionsScript.getEquippedGuidedMissile()].getGuidedMissileCurrentAmmo().ToString(), ammoMiddleCenterStyle);

		Rect guidedMissileNameRect = new Rect(guidedMissileBGRect.x, machineGunNameRect.y,oneWeaponSize.x, machineGunNameRect.height);
		GUI.Label(guidedMissileNameRect, "GUIDED MISSILE", ammoMiddleCenterStyle);
		Rect guidedMissileRect = new Rect(guidedMissileNameRect.x, guidedMissileNameRect.y + guidedMissileNameRect.height,
		                            guidedMissileNameRect.width, machineGunBGRect.height - guidedMissileNameRect.height);
		GUI.DrawTexture(guidedMissileRect, guidedMissileTextureList[userSelectionsScript.getEquippedGuidedMissile()]);

		// When the selected plane has no missile feature, a transparent overlay starting at the
		// missile column is drawn over the missile and guided-missile columns.
		if(!objectsAndListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getMissileFeature())
		{
			GUI.DrawTexture(new Rect(machineGunBGRect.x + machineGunBGRect.width, 0,
            		weaponComButtonRect.width, weaponComButtonRect.height), weaponTransparentBG);
		}
		GUI.EndGroup();
		
		if (openWeaponWindowButton)
		{
			// weaponWindowOpened makes the first window call snap the tiles to the equipped
			// weapons and pause touches. AnotherWindowOpened is set on the shared ObjectsAndLists
			// object.
			audio.PlayOneShot(buttonClickAudio);
			objectsAndListsScript.AnotherWindowOpened = true;
			showWeaponWindow = true;
			weaponWindowOpened = true;
		}
		
		// The buy flags come from price buttons in the previous weapon window call. Hiding the
		// weapon window here makes the else branch below show the buy window instead.
		if(buyMachineGunAmmoButton || buyMissileAmmoButton || buyGuidedMissileAmmoButton)
		{
			if(!playClickAudio)
			{
				audio.PlayOneShot(buttonClickAudio);
				playClickAudio = true;
			}
			
			objectsAndListsScript.AnotherWindowOpened = true;
			showBuyAmmoWeaponWindow = true;
			showWeaponWindow = false;
		}

		//OPEN WEAPON WINDOW
		if (showWeaponWindow)
		{
			// GUI.ModalWindow blocks other GUI input while it is shown. The buy window uses the
			// same id, but only one of the two is requested on any call.
			GUI.ModalWindow(0, weaponSelectWindow, windowFunction, string.Empty);
		}else if(showBuyAmmoWeaponWindow)
		{
			// Reached only while the weapon window is hidden and a buy request is pending.
			equipBuyWeapon();
		}

	}
	
	//FUNCTION SELECT WEAPON WINDOW GUI
	private void windowFunction(int windowID)
	{	
		// Runs on the first call after an opening, before the tiles are snapped below, so
		// weaponPosition works from the equipped weapons.
		if(getEquippedWeapons)
		{
			selectedMachineGunNumber = userSelectionsScript.getEquippedMachineGun();
			selectedMissileNumber = userSelectionsScript.getEquippedMissile();
			selectedGuidedMissileNumber = userSelectionsScript.getEquippedGuidedMissile();
			getEquippedWeapons = false;
		}
		
		// The background is 1.3 times the window height and starts 15% above it, so it overfills
		// the window at both ends.
		GUI.DrawTexture(new Rect(0, -weaponSelectWindow.height * 0.15f, weaponSelectWindow.width, weaponSelectWindow.height * 1.3f), weaponWindowBackGroundTexture);

		//For Moving Process, 3 weaponType selected and other settings initialized
		if(changedWeapon == weaponChange.MACHINEGUN)
		{
			// Only the centre index of the active column is refreshed. With seven slots Count / 2
			// is 3, matching the slot that weaponPosition centres.
			selectedWeaponNumber = selectedMachineGunNumber;
			selectionAreaMGPositionNumber = machineGunTextureBasePosition.Count / 2;
		}
		else if(changedWeapon == weaponChange.MISSILE)
		{
			selectedWeaponNumber = selectedMissileNumber;
			selectionAreaMiPositionNumber = missileTextureBasePosition.Count / 2;
		}
		else
		{
			selectedWeaponNumber = selectedGuidedMissileNumber;
			selectionAreaGMPositionNumber = guidedMissileTextureBasePosition.Count / 2;
		}
		

		//if weaponNumber changed, opening weapon window, other textures are opening , textures are initialized
		if(weaponWindowOpened)
		{
			// Snaps every tile to its slot for the current selections. It also ends any glide and
			// blocks touches for the next six window calls.
			weaponPosition();
			waitTouch = 6;
			weaponWindowOpened = false;
			weaponToCenter = false;
		}


		//weapon positions
		machineGunSelectAreaRect = new Rect(machineGunTextureBasePosition[selectionAreaMGPositionNumber].x - machineGunTextureBasePosition[selectionAreaMGPositionNumber].width,
		                                    machineGunTextureBasePosition[selectionAreaMGPositionNumber].y - machineGunTextureBasePosition[selectionAreaMGPositionNumber].height / 1.3f,
		                                    machineGunTextureBasePosition[selectionAreaMGPositionNumber].width * 3, machineGunTextureBasePosition[selectionAreaMGPositionNumber].height * 2.5f);
		// Each selection area, including the machine-gun one built just above, starts one tile
		// left and 1/1.3 of a tile above the centre slot. It is three tiles wide and 2.5 tiles
		// high, so at 241-pixel tiles it spans y 47.0 to 649.5 for the machine guns.
		missileSelectAreaRect = new Rect(missileTextureBasePosition[selectionAreaMiPositionNumber].x - missileTextureBasePosition[selectionAreaMiPositionNumber].width,
		                                 missileTextureBasePosition[selectionAreaMiPositionNumber].y - missileTextureBasePosition[selectionAreaMiPositionNumber].height / 1.3f,
		                                 missileTextureBasePosition[selectionAreaMiPositionNumber].width * 3, missileTextureBasePosition[selectionAreaMiPositionNumber].height * 2.5f);
		guidedMissileSelectAreaRect = new Rect(guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].x - guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].width,
		                                       guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].y - guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].height / 1.3f,
		                                       guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].width * 3, guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].height * 2.5f);

		// Acts on the close click from the previous call and reloads the equipped set on the next
		// opening.
		if(xButton)
		{	
			
		
			audio.PlayOneShot(backButtonAudio);
			
			showWeaponWindow = false;
			getEquippedWeapons = true;

			// A selection is equipped only if its owned flag is set; otherwise the weapon equipped
			// before stays.
			if(ownedMachineGunList[selectedMachineGunNumber])
			{
				userSelectionsScript.setEquippedMachineGun(selectedMachineGunNumber);
			}

			if(ownedMissileList[selectedMissileNumber])
			{
				userSelectionsScript.setEquippedMissile(selectedMissileNumber);
			}

			if(ownedGuidedMissileList[selectedGuidedMissileNumber])
			{
				userSelectionsScript.setEquippedGuidedMissile(selectedGuidedMissileNumber);
			}
			
			objectsAndListsScript.AnotherWindowOpened = false;
		}
		

		//TEXTURES ARE DRAWN
		drawTextures();

		// Left at 0 unless a touch began this call.
		int touchedWeaponNumber = 0;



		// Touches count only after the waitTouch pause has run out. A centring glide runs only
		// when no finger is down, and the countdown only advances when neither of the two runs.
		if(Input.touchCount > 0 && waitTouch == 0)
		{

			// Only the first touch is read; touch coordinates have their origin at the bottom
			// left, unlike GUI rects.
			Touch touch = Input.touches[0];
			
			//weapon selected
			if(touch.position.x > 0 && touch.position.x < weaponSelectWindow.width / 3 && touch.phase == TouchPhase.Began)
			{
				// Because the window spans the full screen width, touch x splits into thirds:
				// below W/3 selects machine guns, below 2W/3 missiles, and below W guided
				// missiles. The column is chosen only on the Began phase and kept for the rest of
				// the drag.
				changedWeapon = weaponChange.MACHINEGUN;
				weaponsTexture = machineGunTexturePosition;
				touchedWeaponNumber = selectedMachineGunNumber;

			}
			else if(touch.position.x < weaponSelectWindow.width *2 / 3 && touch.phase == TouchPhase.Began)
			{
				// weaponsTexture is pointed at the live list, so moveWeapon's changes move the
				// drawn missile tiles.
				changedWeapon = weaponChange.MISSILE;
				weaponsTexture = missileTexturePosition;
				touchedWeaponNumber = selectedMissileNumber;
			}
			else if(touch.position.x < weaponSelectWindow.width && touch.phase == TouchPhase.Began)
			{
				changedWeapon = weaponChange.GUIDEDMISSILE;
				weaponsTexture = guidedMissileTexturePosition;
				touchedWeaponNumber = selectedGuidedMissileNumber;
			}
			
			
			
			
			//selected weapon drag
			
			//weapons position and move action

			moveWeapon(weaponsTexture, touchedWeaponNumber);

		}
		else if(weaponToCenter && waitTouch == 0)
		{
			
			// Glide speed scales with screen width and frame time. At 1024 wide and 0.016 s it is
			// 278.5, and the 1.5 factor below makes it 417.8 pixels per call.
			moveObjectSpeed = 17 * Screen.width * Time.deltaTime;
			
			selectedWeaponToCenter(weaponsTexture, moveObjectSpeed * 1.5f);
		}
		else if(waitTouch >0)
		{
			// Counts down the pause set when the window opened or a glide finished.
			waitTouch--;
		}
	}

	//DRAWING PROCESS OF GUI
	private void drawTextures()
	{		
		// Texture i is always drawn at live rect i, so moving the rects is all it takes to scroll
		// a column.
		GUI.DrawTexture(machineGunTexturePosition[0], machineGunTextureList[0]);
		GUI.DrawTexture(machineGunTexturePosition[1], machineGunTextureList[1]);
		GUI.DrawTexture(machineGunTexturePosition[2], machineGunTextureList[2]);
		GUI.DrawTexture(machineGunTexturePosition[3], machineGunTextureList[3]);
		
		GUI.DrawTexture(missileTexturePosition[0], missileTextureList[0]);
		GUI.DrawTexture(missileTexturePosition[1], missileTextureList[1]);
		GUI.DrawTexture(missileTexturePosition[2], missileTextureList[2]);
		GUI.DrawTexture(missileTexturePosition[3], missileTextureList[3]);
		
		// The guided column draws three textures, matching its three live rects.
		GUI.DrawTexture(guidedMissileTexturePosition[0], guidedMissileTextureList[0]);
		GUI.DrawTexture(guidedMissileTexturePosition[1], guidedMissileTextureList[1]);
		GUI.DrawTexture(guidedMissileTexturePosition[2], guidedMissileTextureList[2]);

		// The group has the window's own size and origin, so the rects inside keep their window
		// coordinates.
		Rect weaponSelectWindowRect = new Rect(0, 0, weaponSelectWindow.width, weaponSelectWindow.height);
		GUI.BeginGroup(weaponSelectWindowRect);
		// The names come from the selected indices, which FindSelectedWeapon changes while a drag
		// is in progress.
		GUI.Label(machineGunNameWRect, machineGunBaseProperties[selectedMachineGunNumber].getMachineGunName(), middleHeaderCenterStyle);
		
		// The name rects for the missile and guided columns are built like machineGunNameWRect,
		// under each column's upper arrow area.
		Rect missileNameRect = new Rect(missileUpOkRect.x, missileUpOkRect.y + missileUpOkRect.height, missileUpOkRect.width, transparentTopRect.y + transparentTopRect.height - missileUpOkRect.y - missileUpOkRect.height);
		GUI.Label(missileNameRect, missileBaseProperties[selectedMissileNumber].getMissileName(), middleHeaderCenterStyle);

		Rect guidedMissileNameRect = new Rect(guidedMissileGunUpOkRect.x, guidedMissileGunUpOkRect.y + guidedMissileGunUpOkRect.height, missileUpOkRect.width,
		                                      transparentTopRect.y + transparentTopRect.height - guidedMissileGunUpOkRect.y - guidedMissileGunUpOkRect.height);
		GUI.Label(guidedMissileNameRect, guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileName(), middleHeaderCenterStyle);

		// Every bar's height and the label rows' heights come from this measured text height, so
		// rows line up with the fitted font.
		Vector2 rightTextDimension = middleRightStyle.CalcSize(new GUIContent("Fire Rate "));

		// Each stat is read as a percentage of a full bar 3.5/34 of the window wide. At 1024 wide
		// the full bar is 105.4 pixels, so a damage of 60 gives 63.2.
		Rect machineGunDamageTexture = new Rect(machineGunDamageLabelRect.x + machineGunDamageLabelRect.width * 1.1f, machineGunDamageLabelRect.y + machineGunDamageLabelRect.height / 2 - rightTextDimension.y / 2 ,
		                            weaponSelectWindow.width * 3.5f / 34 * machineGunBaseProperties[selectedMachineGunNumber].getMachineGunDamage() / 100, rightTextDimension.y);
		// The full-length background bar drawn behind the filled one uses the same x, y and
		// height.
		Rect machineGunDamageLargeTexture = new Rect(machineGunDamageTexture.x, machineGunDamageTexture.y ,
		                                             weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);

		// The fire-rate row sits right under the damage label, one text height tall, and the range
		// row follows with the damage label's height.
		machineGunFireRateLabelRect = new Rect(machineGunDamageLabelRect.x,
		                                       machineGunDamageLabelRect.y + machineGunDamageLabelRect.height,
		                                       machineGunDamageLabelRect.width, rightTextDimension.y);
		machineGunRangeLabelRect = new Rect(machineGunDamageLabelRect.x,
		                                    machineGunFireRateLabelRect.y + machineGunFireRateLabelRect.height,
		                                    machineGunDamageLabelRect.width,machineGunDamageLabelRect.height);

		Rect machineGunFireRateTexture = new Rect(machineGunFireRateLabelRect.x + machineGunFireRateLabelRect.width * 1.1f, machineGunFireRateLabelRect.y + machineGunFireRateLabelRect.height / 2 - rightTextDimension.y / 2,
		                            weaponSelectWindow.width * 3.5f / 34 * machineGunBaseProperties[selectedMachineGunNumber].getMachineGunRateOfFire() / 100, rightTextDimension.y);
		
		Rect machineGunFireRateLargeTexture = new Rect(machineGunFireRateTexture.x, machineGunFireRateTexture.y,
		                                               weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);

		Rect machineGunRangeTexture = new Rect(machineGunRangeLabelRect.x + machineGunRangeLabelRect.width * 1.1f, machineGunRangeLabelRect.y + machineGunRangeLabelRect.height / 2 - rightTextDimension.y / 2,
		                            weaponSelectWindow.width * 3.5f / 34 * machineGunBaseProperties[selectedMachineGunNumber].getMachineGunFireRange() / 100, rightTextDimension.y);
		Rect machineGunRangeLargeTexture = new Rect(machineGunRangeTexture.x, machineGunRangeTexture.y,
		                                            weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);

		// Each label is drawn first, then the full bar, then the filled bar on top of it.
		GUI.Label(machineGunDamageLabelRect, "Damage ", middleRightStyle);
		GUI.DrawTexture(machineGunDamageLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(machineGunDamageTexture, weaponPropertiesTexture);
		
		GUI.Label(machineGunFireRateLabelRect, "Fire Rate ", middleRightStyle);
		GUI.DrawTexture(machineGunFireRateLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(machineGunFireRateTexture, weaponPropertiesTexture);
		
		GUI.Label(machineGunRangeLabelRect, "Range ", middleRightStyle);
		GUI.DrawTexture(machineGunRangeLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(machineGunRangeTexture, weaponPropertiesTexture);


		// The ammo text sits to the right of the full bars, 1.15 bar widths past the fire-rate
		// bar's start, on the second row.
		Rect machineGunAmmoLabelRect = new Rect(machineGunFireRateLargeTexture.x + machineGunFireRateLargeTexture.width * 1.15f, machineGunDamageLabelRect.y + machineGunDamageLabelRect.height,
		                                        weaponSelectWindow.width * 2 / 34, rightTextDimension.y);
		
		// Shows the current count with " Ammo", or a fixed text for unlimited ammo.
		if(!machineGunBaseProperties[selectedMachineGunNumber].getMachineGunUnlimitedAmmo())
		{
			GUI.Label(machineGunAmmoLabelRect, machineGunBaseProperties[selectedMachineGunNumber].getMachineGunCurrentAmmo().ToString() + " Ammo", middleRightStyle);
		}
		else
		{
			GUI.Label(machineGunAmmoLabelRect, "# Ammo", middleRightStyle);
		}

		// The missile stats repeat the machine-gun rows, starting after the first middle bar and
		// below the missile name; the second row is speed.
		Rect missileDamageLabelRect = new Rect(weaponMiddleVerticalFirstRect.x + weaponMiddleVerticalFirstRect.width, missileNameRect.y + missileNameRect.height * 0.75f, machineGunDamageLabelRect.width, machineGunDamageLabelRect.height);
		Rect missileDamageTexture = new Rect(missileDamageLabelRect.x + missileDamageLabelRect.width * 1.1f, missileDamageLabelRect.y + missileDamageLabelRect.height / 2 - rightTextDimension.y / 2 ,
		                                        weaponSelectWindow.width * 3.5f / 34 * missileBaseProperties[selectedMissileNumber].getMissileDamage() / 100, rightTextDimension.y);
		Rect missileDamageLargeTexture = new Rect(missileDamageTexture.x, missileDamageTexture.y ,
		                                             weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);

		Rect missileSpeedLabelRect = new Rect(missileDamageLabelRect.x, missileDamageLabelRect.y + missileDamageLabelRect.height, machineGunDamageLabelRect.width, rightTextDimension.y);
		Rect missileSpeedTexture = new Rect(missileDamageLabelRect.x + missileSpeedLabelRect.width * 1.1f, missileSpeedLabelRect.y + missileSpeedLabelRect.height / 2 - rightTextDimension.y / 2,
		                                         weaponSelectWindow.width * 3.5f / 34 * missileBaseProperties[selectedMissileNumber].getMissileSpeed() / 100, rightTextDimension.y);
		Rect missileSpeedLargeTexture = new Rect(missileSpeedTexture.x, missileSpeedTexture.y ,
		                                              weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);

		Rect missileRangeLabelRect = new Rect(missileDamageLabelRect.x, missileSpeedLabelRect.y + missileSpeedLabelRect.height, machineGunDamageLabelRect.width, machineGunDamageLabelRect.height);
		Rect missileRangeTexture = new Rect(missileDamageLabelRect.x + missileRangeLabelRect.width * 1.1f, missileRangeLabelRect.y + missileRangeLabelRect.height / 2 - rightTextDimension.y / 2,
		                                         weaponSelectWindow.width * 3.5f / 34 * missileBaseProperties[selectedMissileNumber].getMissileRange() / 100, rightTextDimension.y);
		Rect missileRangeLargeTexture = new Rect(missileRangeTexture.x, missileRangeTexture.y ,
		                                              weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);
		
		GUI.Label(missileDamageLabelRect, "Damage ", middleRightStyle);
		GUI.DrawTexture(missileDamageLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(missileDamageTexture, weaponPropertiesTexture);
		
		GUI.Label(missileSpeedLabelRect, "Speed ", middleRightStyle);
		GUI.DrawTexture(missileSpeedLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(missileSpeedTexture, weaponPropertiesTexture);
		
		GUI.Label(missileRangeLabelRect, "Range ", middleRightStyle);
		GUI.DrawTexture(missileRangeLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(missileRangeTexture, weaponPropertiesTexture);
		
		
		// Uses the same unlimited-ammo test as the machine gun.
		Rect missileAmmoLabelRect = new Rect(missileRangeLargeTexture.x + missileRangeLargeTexture.width * 1.15f, missileDamageLabelRect.y + missileDamageLabelRect.height,
		                                     weaponSelectWindow.width * 2 / 34, rightTextDimension.y);

		if(!missileBaseProperties[selectedMissileNumber].getMissileUnlimitedAmmo())
		{
			GUI.Label(missileAmmoLabelRect, missileBaseProperties[selectedMissileNumber].getMissileCurrentAmmo().ToString() + " Ammo", middleRightStyle);
		}
		else
		{
			GUI.Label(missileAmmoLabelRect, "# Ammo", middleRightStyle);
		}

		// The guided-missile rows start after the second middle bar; the third row is tracking and
		// the ammo is always shown as a count.
		Rect guidedMissileDamageLabelRect = new Rect(weaponMiddleVerticalSecondRect.x + weaponMiddleVerticalSecondRect.width, guidedMissileNameRect.y + guidedMissileNameRect.height * 0.75f, machineGunDamageLabelRect.width, machineGunDamageLabelRect.height);
		Rect guidedMissileDamageTexture = new Rect(guidedMissileDamageLabelRect.x + guidedMissileDamageLabelRect.width * 1.1f, guidedMissileDamageLabelRect.y + guidedMissileDamageLabelRect.height / 2 - rightTextDimension.y / 2,
		                                     weaponSelectWindow.width * 3.5f / 34 * guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileDamage() / 100, rightTextDimension.y);
		Rect guidedMissileDamageLargeTexture = new Rect(guidedMissileDamageTexture.x, guidedMissileDamageTexture.y ,
		                                          weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);
		
		Rect guidedMissileSpeedLabelRect = new Rect(guidedMissileDamageLabelRect.x, guidedMissileDamageLabelRect.y + guidedMissileDamageLabelRect.height, machineGunDamageLabelRect.width, rightTextDimension.y);
		Rect guidedMissileSpeedTexture = new Rect(guidedMissileDamageLabelRect.x + guidedMissileSpeedLabelRect.width * 1.1f, guidedMissileSpeedLabelRect.y + guidedMissileSpeedLabelRect.height / 2 - rightTextDimension.y / 2,
		                                    weaponSelectWindow.width * 3.5f / 34 * guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileSpeed() / 100, rightTextDimension.y);
		Rect guidedMissileSpeedLargeTexture = new Rect(guidedMissileSpeedTexture.x, guidedMissileSpeedTexture.y ,
		                                         weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);
		
		Rect guidedMissileTrackLabelRect = new Rect(guidedMissileDamageLabelRect.x, guidedMissileSpeedLabelRect.y + guidedMissileSpeedLabelRect.height, machineGunDamageLabelRect.width, machineGunDamageLabelRect.height);
		Rect guidedMissileTrackTexture = new Rect(guidedMissileDamageLabelRect.x + guidedMissileTrackLabelRect.width * 1.1f, guidedMissileTrackLabelRect.y + guidedMissileTrackLabelRect.height / 2 - rightTextDimension.y / 2,
		                                     weaponSelectWindow.width * 3.5f / 34 * guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileTracking() / 100, rightTextDimension.y);
		Rect guidedMissileTrackLargeTexture = new Rect(guidedMissileTrackTexture.x, guidedMissileTrackTexture.y ,
		                                          weaponSelectWindow.width * 3.5f / 34, rightTextDimension.y);
		
		GUI.Label(guidedMissileDamageLabelRect, "Damage ", middleRightStyle);
		GUI.DrawTexture(guidedMissileDamageLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(guidedMissileDamageTexture, weaponPropertiesTexture);
		
		GUI.Label(guidedMissileSpeedLabelRect, "Speed ", middleRightStyle);
		GUI.DrawTexture(guidedMissileSpeedLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(guidedMissileSpeedTexture, weaponPropertiesTexture);
		
		GUI.Label(guidedMissileTrackLabelRect, "Tracking ", middleRightStyle);
		GUI.DrawTexture(guidedMissileTrackLargeTexture, weaponPropertiesFullTexture);
		GUI.DrawTexture(guidedMissileTrackTexture, weaponPropertiesTexture);

		Rect guidedMissileAmmoLabelRect = new Rect(guidedMissileTrackLargeTexture.x + guidedMissileTrackLargeTexture.width * 1.15f, guidedMissileDamageLabelRect.y + guidedMissileDamageLabelRect.height,
		                                     weaponSelectWindow.width * 2 / 34, rightTextDimension.y);
		GUI.Label(guidedMissileAmmoLabelRect, guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileCurrentAmmo().ToString() + " Ammo", middleRightStyle);

		//arrows and changer up a bit
		GUI.DrawTexture(machineGunDownOkRect, weaponTransparentBG);
		// Transparent backgrounds are laid over the six arrow areas before the frame is drawn.
		GUI.DrawTexture(machineGunUpOkRect, weaponTransparentBG);
		GUI.DrawTexture(missileGunDownOkRect, weaponTransparentBG);
		GUI.DrawTexture(missileUpOkRect, weaponTransparentBG);
		GUI.DrawTexture(guidedMissileGunDownOkRect, weaponTransparentBG);
		GUI.DrawTexture(guidedMissileGunUpOkRect, weaponTransparentBG);

		//right bottom bg arrows and all others
		GUI.DrawTexture(weaponWindowBottomRect, weaponWindowBottomTexture);
		// The frame strips and bars are drawn after the tiles, names and bars, so they paint over
		// tiles that slide under the window's edges and dividers.
		GUI.DrawTexture(weaponWindowTopRect, weaponWindowTopTexture);
		GUI.DrawTexture(weaponLeftVerticalRect, weaponLeftVerticalTexture);
		GUI.DrawTexture(weaponMiddleVerticalFirstRect, weaponMiddleVerticalTexture);
		GUI.DrawTexture(weaponMiddleVerticalSecondRect, weaponMiddleVerticalTexture);
		GUI.DrawTexture(weaponRightVerticalRect, weaponRightVerticalTexture);
		
		// The lower arrow area raises the machine-gun index. It is hidden at 3, the last of the
		// four drawn textures, and each press re-snaps the tiles.
		if(selectedMachineGunNumber != 3)
		{
			
			GUIStyle upOkWeaponStyle = new GUIStyle();
			upOkWeaponStyle.normal.background = weaponUpOk as Texture2D;
			upOkWeaponStyle.active.background = weaponUpOkClicked as Texture2D;
			
			bool changeWeaponUpButton = GUI.Button(machineGunDownOkRect, string.Empty, upOkWeaponStyle);
			if(changeWeaponUpButton)
			{
				selectedMachineGunNumber++;
				weaponPosition();
				audio.PlayOneShot(weaponSelectAudio);
			}
			
		}
		
		// The upper arrow area lowers the index and is hidden at 0, so the index never goes below
		// the first texture.
		if(selectedMachineGunNumber != 0)
		{
			GUIStyle downOkWeaponStyle = new GUIStyle();
			downOkWeaponStyle.normal.background = weaponDownOk as Texture2D;
			downOkWeaponStyle.active.background = weaponDownOkClicked as Texture2D;

			bool changeWeaponDownButton = GUI.Button(machineGunUpOkRect, string.Empty, downOkWeaponStyle);
			
			if(changeWeaponDownButton)
			{
				selectedMachineGunNumber--;
				weaponPosition();
				audio.PlayOneShot(weaponSelectAudio);
			}
		}
		
		// The missile arrows use the same bounds of 0 and 3 because four missile textures are
		// drawn.
		if(selectedMissileNumber != 3)
		{
			GUIStyle upOkMissileStyle = new GUIStyle();
			upOkMissileStyle.normal.background = weaponUpOk as Texture2D;
			upOkMissileStyle.active.background = weaponUpOkClicked as Texture2D;
			
			bool changeMissileUpButton = GUI.Button(missileGunDownOkRect, string.Empty, upOkMissileStyle);
			if(changeMissileUpButton)
			{
				selectedMissileNumber++;
				weaponPosition();
				audio.PlayOneShot(weaponSelectAudio);
			}
			
		}

		// Lowers the missile index and is hidden at 0.
		if(selectedMissileNumber != 0)
		{
			GUIStyle downOkMissileStyle = new GUIStyle();
			downOkMissileStyle.normal.background = weaponDownOk as Texture2D;
			downOkMissileStyle.active.background = weaponDownOkClicked as Texture2D;
			bool changeMissileDownButton = GUI.Button(missileUpOkRect, string.Empty, downOkMissileStyle);
			
			if(changeMissileDownButton)
			{
				selectedMissileNumber--;
				weaponPosition();
				audio.PlayOneShot(weaponSelectAudio);
				
			}
			
		}
		
		// The guided-missile column stops at 2, matching its three textures.
		if(selectedGuidedMissileNumber != 2)
		{
			GUIStyle upOkGuidedMissileStyle = new GUIStyle();
			upOkGuidedMissileStyle.normal.background = weaponUpOk as Texture2D;
			upOkGuidedMissileStyle.active.background = weaponUpOkClicked as Texture2D;
			
			bool changeGuidedMissileUpButton = GUI.Button(guidedMissileGunDownOkRect, string.Empty, upOkGuidedMissileStyle);
			if(changeGuidedMissileUpButton)
			{
				selectedGuidedMissileNumber++;
				weaponPosition();
				audio.PlayOneShot(weaponSelectAudio);
			}
		}
		
		// Lowers the guided index and is hidden at 0.
		if(selectedGuidedMissileNumber != 0)
		{
			GUIStyle downOkGuidedMissileStyle = new GUIStyle();
			downOkGuidedMissileStyle.normal.background = weaponDownOk as Texture2D;
			downOkGuidedMissileStyle.active.background = weaponDownOkClicked as Texture2D;
			bool changeGuidedMissileDownButton = GUI.Button(guidedMissileGunUpOkRect, string.Empty, downOkGuidedMissileStyle);
			
			if(changeGuidedMissileDownButton)
			{
				selectedGuidedMissileNumber--;
				weaponPosition();
				audio.PlayOneShot(weaponSelectAudio);
			}
		}
		
		//arrows events are over

		//weapon position and desigining
		Rect buttonRect = new Rect(weaponSelectWindow.width - weaponWindowTopRect.height - guidedMissileGunUpOkRect.height, 0, 
		                           weaponWindowTopRect.height + guidedMissileGunUpOkRect.height, weaponWindowTopRect.height + guidedMissileGunUpOkRect.height);
		// The close button is a square in the top right corner whose side is the lower strip's
		// height plus the arrow height, 32 + 64 = 96 at 1024 x 640. xButton keeps its return for
		// the next call.
		GUIStyle buttonBGStyle = new GUIStyle();
		buttonBGStyle.normal.background = weaponXTexture as Texture2D;
		buttonBGStyle.active.background = weaponXClickedTexture as Texture2D;
		xButton = GUI.Button(buttonRect, string.Empty, buttonBGStyle);

		// The price row sits one arrow height above the lower arrow area, starts after the left
		// bar and is 10/34 of the window wide.
		Rect priceRect = new Rect(weaponLeftVerticalRect.width, machineGunDownOkRect.y - machineGunDownOkRect.height - 0, weaponSelectWindow.width * 5 / 34 * 2,
		                          machineGunDownOkRect.height);


		if(!ownedMachineGunList[selectedMachineGunNumber])
		{
			ownedMachineGunList[selectedMachineGunNumber] = true;
			
		}
		else if(!machineGunBaseProperties[selectedMachineGunNumber].getMachineGunUnlimitedAmmo())
		{
			// A purchase button is drawn only for an owned weapon with limited ammo. Its return is
			// kept in the flag that OnGUI reads on the next call to switch windows.
			GUI.DrawTexture(priceRect, buttonTexture);
			buyMachineGunAmmoButton = GUI.Button(priceRect, "1000 Ammo for " + machineGunBaseProperties[selectedMachineGunNumber].getMachineGunAmmoPrice().ToString(), middleButtonCenterStyle);
		}
		else
		{
			// Weapons with unlimited ammo get a plain label, and no buy request can come from this
			// column.
			GUI.Label(priceRect, "Unlimited Ammo", middleButtonCenterStyle);
		}



	
		// The missile and guided price rows appear only when the selected plane has the missile
		// feature, which matches the overlay the strip draws.
		if(objectsAndListsScript.getUserPlaneBaseProperties()[userSelectionsScript.getSelectedPlane()].getMissileFeature())
		{
			// Same placement as priceRect, shifted to start after the first middle bar.
			Rect priceMissileRect = new Rect(weaponMiddleVerticalFirstRect.x + weaponMiddleVerticalFirstRect.width, missileGunDownOkRect.y - missileGunDownOkRect.height, weaponSelectWindow.width * 5 / 34 * 2, missileGunDownOkRect.height);

			if(!ownedMissileList[selectedMissileNumber])
			{
				ownedMissileList[selectedMissileNumber] = true;
				
			}
			else if(!missileBaseProperties[selectedMissileNumber].getMissileUnlimitedAmmo())
			{
				GUI.DrawTexture(priceMissileRect, buttonTexture);
				buyMissileAmmoButton = GUI.Button(priceMissileRect, "40 Ammo for " + missileBaseProperties[selectedMissileNumber].getMissileAmmoPrice().ToString(), middleButtonCenterStyle);
			}
			else
			{
				GUI.Label(priceMissileRect, "Unlimited Ammo", middleButtonCenterStyle);
			}
			
			Rect priceGuidedMissileRect = new Rect(weaponMiddleVerticalSecondRect.x + weaponMiddleVerticalSecondRect.width, guidedMissileGunDownOkRect.y - guidedMissileGunDownOkRect.height, weaponSelectWindow.width * 5 / 34 * 2, guidedMissileGunDownOkRect.height);
			
			if(!ownedGuidedMissileList[selectedGuidedMissileNumber])
			{
				ownedGuidedMissileList[selectedGuidedMissileNumber] = true;
			}
			else
			{
				// No unlimited-ammo test here, so any owned guided missile offers the ammo
				// purchase.
				GUI.DrawTexture(priceGuidedMissileRect, buttonTexture);
				buyGuidedMissileAmmoButton = GUI.Button(priceGuidedMissileRect, "20 Ammo for " + guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileAmmoPrice().ToString(), middleButtonCenterStyle);
			}
			

		}


		// Closes the group opened for the whole window area.
		GUI.EndGroup();



		
	}
	
	private void equipBuyWeapon()
	{

		if(showBuyAmmoWeaponWindow)
		{
			// A plain GUI.Window, not a modal one. It uses id 0 like the weapon window, but OnGUI
			// never requests both on the same call.
			GUI.Window(0, warnWindowRect, buyWindowFunction, string.Empty, middleCenterStyle);
		}

	}
	
	//BUY AMMO WINDOW
	private void buyWindowFunction(int windowID)
	{
		// All button results are locals, so they are acted on within this call, unlike the weapon
		// window's buttons.
		bool buyYes = false;
		bool buyNo = false;
		bool buyMore = false;
		bool equip = false;
		bool equipNo = false;
		
		string priceString = string.Empty;
		bool giveAddCash = false;

		
		// The window background is drawn at the window's own size, from its local origin.
		GUI.DrawTexture(new Rect(0, 0, warnWindowRect.width, warnWindowRect.height), windowTexture);

		// Both buttons start from a screen-relative size and are then shrunk to 75% below; the NO
		// button is centred at a quarter of the window width and YES at three quarters.
		Vector2 yesBuyDimension = new Vector2(Screen.width / 7f, Screen.height / 8f);
		Rect noBuyRect = new Rect(warnWindowRect.width / 4 - yesBuyDimension.x / 2,
		                          warnWindowRect.height * 3.8f / 6, yesBuyDimension.x, yesBuyDimension.y);
		Rect yesBuyRect = new Rect(warnWindowRect.width * 3 / 4 - yesBuyDimension.x / 2,
		                           noBuyRect.y, yesBuyDimension.x, yesBuyDimension.y);

		// Both heights come from the same base size, so the two buttons end up the same size.
		noBuyRect = new Rect(noBuyRect.x, noBuyRect.y, noBuyRect.width * 0.75f, yesBuyRect.height * 0.75f);
		yesBuyRect = new Rect(yesBuyRect.x, yesBuyRect.y, yesBuyRect.width * 0.75f, yesBuyRect.height * 0.75f);



		// The price and affordability depend on which request flag is set; the flags are checked
		// in the order machine gun, missile, guided missile.
		if(buyMachineGunAmmoButton)
		{
			// Rich text makes the price larger than the rest of the line, at the fitted size plus
			// 6; with a fitted size of 20 the price is drawn at 26.
			priceString = "BUY FOR <size=" + (infoLabelStyle.fontSize + 6) + "><color=#FF9933>" + machineGunBaseProperties[selectedMachineGunNumber].getMachineGunAmmoPrice().ToString() + "</color></size>";
			// Money equal to the price counts as enough, so the YES button appears instead of ADD
			// CASH.
			if(machineGunBaseProperties[selectedMachineGunNumber].getMachineGunAmmoPrice() <= objectsAndListsScript.getUserMoney())
			{
				giveAddCash = false;		
			}
			else
			{
				giveAddCash = true;
			}

		}
		else if(buyMissileAmmoButton)
		{
			priceString = "BUY 40 AMMO FOR <size=" + (infoLabelStyle.fontSize + 6) + "><color=#FF9933>" + missileBaseProperties[selectedMissileNumber].getMissileAmmoPrice().ToString() + "</color></size>";
			if(missileBaseProperties[selectedMissileNumber].getMissileAmmoPrice() <= objectsAndListsScript.getUserMoney())
			{
				giveAddCash = false;		
			}
			else
			{
				giveAddCash = true;
			}
		}
		else if(buyGuidedMissileAmmoButton)
		{
			priceString = "BUY 20 AMMO FOR <size=" + (infoLabelStyle.fontSize + 6) + "><color=#FF9933>" + guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileAmmoPrice().ToString() + "</color></size>";
			if(guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileAmmoPrice() <= objectsAndListsScript.getUserMoney())
			{
				giveAddCash = false;		
			}
			else
			{
				giveAddCash = true;
			}
		}

		// Measured with the rich text included, so the price's own larger size changes the
		// measured rect.
		Vector2 priceDimension = infoLabelStyle.CalcSize(new GUIContent(priceString));
		
		// The money icon is a square as tall as the price text.
		Vector2 cashDimension = new Vector2(priceDimension.y, priceDimension.y);
		
		// Centres the text and the icon together by shifting left by half the icon width. The y is
		// five sixths of the space below the buttons' top, less half the text height.
		Rect priceStringRect = new Rect(warnWindowRect.width / 2 -(priceDimension.x / 2 + cashDimension.x / 2),
		                                ((warnWindowRect.height - yesBuyRect.y) * 5 / 6) - priceDimension.y / 2, priceDimension.x, priceDimension.y);
		
		// The icon follows the text after a 2% gap.
		Rect cashRect = new Rect(priceStringRect.x + priceStringRect.width * 1.02f,priceStringRect.y, cashDimension.x,cashDimension.y);




		// An affordable price gets YES; otherwise ADD CASH is offered in a wider button near the
		// middle.
		if(!giveAddCash)
		{
			if(buyMachineGunAmmoButton || buyMissileAmmoButton || buyGuidedMissileAmmoButton)
			{
				buyYes = GUI.Button(yesBuyRect, "YES", buttonStyle);
				GUI.DrawTexture(cashRect, moneyTexture);
			}

		}
		else
		{
			if(buyMachineGunAmmoButton || buyMissileAmmoButton || buyGuidedMissileAmmoButton)
			{
				// Placed left of the YES position at 4/6 of the window width, 1.75 times as wide
				// and shorter than the YES button.
				Rect addCashRect = new Rect(warnWindowRect.width * 4/6 - yesBuyRect.width, yesBuyRect.y, 
				                              yesBuyRect.width * 1.75f, yesBuyRect.height * 0.75f);

				buyMore = GUI.Button(addCashRect, "ADD CASH!", buttonStyle);
				GUI.DrawTexture(cashRect, moneyTexture);
			}
		
		}
			
		// NO is always offered.
		buyNo = GUI.Button(noBuyRect, "NO", buttonStyle);
		GUI.Label(priceStringRect, priceString, infoLabelStyle);
		
		// Clears every buy flag and goes back to the weapon window, so OnGUI stops drawing this
		// one.
		if (buyNo)
		{
			playClickAudio = false;
			audio.PlayOneShot(backButtonAudio);
			showBuyAmmoWeaponWindow = false;
			
			buyMachineGunAmmoButton = false;
			buyMissileAmmoButton = false;
			buyGuidedMissileAmmoButton = false;
			
			showWeaponWindow = true;
		} 
		else if (buyYes)
		{
			// Subtracts the price, adds a fixed batch (1000 machine-gun rounds, 40 missiles or 20
			// guided missiles) through the property setters, then saves.
			audio.PlayOneShot(buyAmmoAudio);
			
			if(buyMachineGunAmmoButton)
			{
				// The money check already ran in this call, so the subtraction cannot take the
				// balance below zero unless the price changed in between.
				objectsAndListsScript.setUserMoney(objectsAndListsScript.getUserMoney() - machineGunBaseProperties[selectedMachineGunNumber].getMachineGunAmmoPrice());
				int currentMachineGunAmmo = machineGunBaseProperties[selectedMachineGunNumber].getMachineGunCurrentAmmo() + 1000;
				
				machineGunBaseProperties[selectedMachineGunNumber].setMachineGunCurrentAmmo(currentMachineGunAmmo);
				
				
			}else if(buyMissileAmmoButton)
			{
				objectsAndListsScript.setUserMoney(objectsAndListsScript.getUserMoney() - missileBaseProperties[selectedMissileNumber].getMissileAmmoPrice());
				int currentMissileAmmo = missileBaseProperties[selectedMissileNumber].getMissileCurrentAmmo() + 40;
				missileBaseProperties[selectedMissileNumber].setMissileCurrentAmmo(currentMissileAmmo);
			}else if(buyGuidedMissileAmmoButton)
			{
				objectsAndListsScript.setUserMoney(objectsAndListsScript.getUserMoney() - guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileAmmoPrice());
				int currentGuidedMissileAmmo = guidedMissileBaseProperties[selectedGuidedMissileNumber].getGuidedMissileCurrentAmmo() + 20;
				guidedMissileBaseProperties[selectedGuidedMissileNumber].setGuidedMissileCurrentAmmo(currentGuidedMissileAmmo);
			}

			// Saves through the object found in Start. If ReadandWriteFromXML was missing, this
			// call throws a null reference exception.
			writeUserPropScript.writeUserProperties();
			
			// Returns to the weapon window with every buy flag cleared.
			showBuyAmmoWeaponWindow = false;
			buyMachineGunAmmoButton = false;
			buyMissileAmmoButton = false;
			buyGuidedMissileAmmoButton = false;
			showWeaponWindow = true;
			playClickAudio = false;
		} else if(buyMore)
		{
			// Closes both windows and asks ObjectsAndLists to show its add-money window; no window
			// from this script is left open.
			audio.PlayOneShot(buttonClickAudio);
			showBuyAmmoWeaponWindow = false;
			
			buyMachineGunAmmoButton = false;
			buyMissileAmmoButton = false;
			buyGuidedMissileAmmoButton = false;
			
			showWeaponWindow = false;
			playClickAudio = false;
			// Both buy flags and showWeaponWindow are false, so OnGUI draws only the strip until
			// one of them is set again.
			objectsAndListsScript.ShowAddMoneyWindow = true;
		}
	
	}
	


	//Move Weapon
	private void moveWeapon(List<Rect> weaponTexture, int weaponNumber)
	{
		
		// windowFunction calls this only when at least one touch exists, so index 0 is valid.
		Touch touch = Input.touches[0];

		if(touch.phase == TouchPhase.Began)
			{
				// A new touch clears the swipe state, so a tap with no movement ends without a
				// glide.
				firstTouchPos = touch.position; //ilk dokunma konumu al
				touchTime = 0;
				isSwipe = false;
			}
			
			else if(touch.phase == TouchPhase.Stationary) //eger elini ekran uzerinde hareket ettirmeden sabit tutuyorsa
			{

				// A held finger after any earlier movement still counts as a swipe, so lifting it
				// later starts the glide.
				if(hasMoveTouch )
				{
					isSwipe = true;
				}
				else
				{

					isSwipe = false;
				}
			}
			
			else if(touch.phase == TouchPhase.Moved)
			{
				// Speed grows with the vertical finger movement relative to half the screen width.
				// At 1024 wide, a 10-pixel move and 0.016 s give 10 / 512 × 22 × 1024 × 0.016 =
				// 7.04 pixels.
				float temp = Mathf.Abs(Input.touches[0].deltaPosition.y);
				temp /= Screen.width / 2;
			
				float moveObjectSpeed = 22 * Screen.width * (temp * Time.deltaTime);
				
				lastTouchPos = touch.position; //son baskiyi al(tam olarak uygulamayi bırakmanın anlık değeri)

					// Touch y grows upward while GUI y grows downward, so a finger moving down
					// (negative delta) adds to each rect's y and the column follows the finger.
					if(Input.touches[0].deltaPosition.y < 0)
					{

						touchDirection = touchDirections.DOWN;
						// Rect is a struct, so each element is copied out, changed and stored back
						// into the list.
						for(int i = 0; i < weaponTexture.Count; i++)
						{
							Rect tempRect = weaponTexture[i];
							tempRect.y += moveObjectSpeed;
							weaponTexture[i] = tempRect;
						}
					}
					else if(Input.touches[0].deltaPosition.y > 0)
					{

						// Remembers the direction so FindSelectedWeapon can choose between two
						// candidates.
						touchDirection = touchDirections.UP;
						for(int i = 0; i < weaponTexture.Count; i++)
						{
							Rect tempRect = weaponTexture[i];
							tempRect.y -= moveObjectSpeed;
							weaponTexture[i] = tempRect;
						}
					}
			
				// Accumulated only during movement and reset when a touch begins.
				touchTime += Time.deltaTime;

				// The selection is re-evaluated on every move, so the names, stats and price row
				// update during the drag.
				FindSelectedWeapon(weaponTexture);
				
				// Marks the touch as a swipe so that lifting the finger starts the glide.
				isSwipe = true;
				hasMoveTouch = true;
			}



			
			else if(touch.phase == TouchPhase.Ended)
			{

				// On release, a swipe starts the glide toward the centre and a plain tap leaves
				// the tiles where they are.
				if(!isSwipe)
				{
					weaponToCenter = false;
				}else
				{

					weaponToCenter = true;
				}
			}


	}

	private void FindSelectedWeapon(List<Rect> weaponTexture)
	{
		// A new list on each call, so hits from earlier moves do not carry over.
		selectionAreaWeapons = new List<int>();





	//In this method the border and contains operation provides us the found weapon, in this method the found weapon container list is given according to
	//which texture width, height is selected, so another selection and found weapon is not changed

		int beforeMachineGunNumber = selectedMachineGunNumber;
		// The old selections are kept so the select sound plays only when the index actually
		// changes.
		int beforeMissileNumber = selectedMissileNumber;
		int beforeGuidedMissileNumber = selectedGuidedMissileNumber;



		// Only the column named by changedWeapon is tested, with its own selection area and centre
		// slot size.
		if(changedWeapon == weaponChange.MACHINEGUN)
		{
			selectionArea = machineGunSelectAreaRect;

			for(int i = 0; i < machineGunTexturePosition.Count; i++)
			{
				// The machine-gun probe is a quarter tile in from each tile's corner. At rest with
				// 241-pixel tiles, the centre tile's probe (y 292.7) and the next tile's probe (y
				// 533.7) both fall inside the area from 47.0 to 649.5, so two indices are found.
				Vector2 tempPosition = new Vector2(machineGunTexturePosition[i].x + machineGunTextureBasePosition[selectionAreaMGPositionNumber].width / 4, machineGunTexturePosition[i].y + machineGunTextureBasePosition[selectionAreaMGPositionNumber].height / 4);
				if(selectionArea.Contains(tempPosition))
				{
					selectionAreaWeapons.Add(i);
				}

			}
		}
		else if(changedWeapon == weaponChange.MISSILE)
		{
			selectionArea = missileSelectAreaRect;
			
			for(int i = 0; i < missileTexturePosition.Count; i++)
			{
				// Missile and guided probes sit at each tile's centre, half a tile in.
				Vector2 tempPosition = new Vector2(missileTexturePosition[i].x + missileTextureBasePosition[selectionAreaMiPositionNumber].width / 2, missileTexturePosition[i].y + missileTextureBasePosition[selectionAreaMiPositionNumber].height / 2);
				if(selectionArea.Contains(tempPosition))
				{
					selectionAreaWeapons.Add(i);
				}
				
			}
		}
		else if(changedWeapon == weaponChange.GUIDEDMISSILE)
		{
			selectionArea = guidedMissileSelectAreaRect;
			for(int i = 0; i < guidedMissileTexturePosition.Count; i++)
			{
				Vector2 tempPosition = new Vector2(guidedMissileTexturePosition[i].x + guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].width / 2, guidedMissileTexturePosition[i].y + guidedMissileTextureBasePosition[selectionAreaGMPositionNumber].height / 2);
				if(selectionArea.Contains(tempPosition))
				{
					selectionAreaWeapons.Add(i);
				}
				
			}
		}



		// A single hit becomes the selection directly.
		if(selectionAreaWeapons.Count == 1)
		{
			

			if(changedWeapon == weaponChange.MACHINEGUN)
			{
				selectedMachineGunNumber = selectionAreaWeapons[0];
				
				if(beforeMachineGunNumber != selectedMachineGunNumber)
				{
					audio.PlayOneShot(weaponSelectAudio);
				}
			}
			else if(changedWeapon == weaponChange.MISSILE)
			{
				selectedMissileNumber = selectionAreaWeapons[0];
				
				if(beforeMissileNumber != selectedMissileNumber)
				{
					audio.PlayOneShot(weaponSelectAudio);
				}
			}
			else if(changedWeapon== weaponChange.GUIDEDMISSILE)
			{
				selectedGuidedMissileNumber = selectionAreaWeapons[0];
				if(beforeGuidedMissileNumber != selectedGuidedMissileNumber)
				{
					audio.PlayOneShot(weaponSelectAudio);
				}
			}
		}
		else if(selectionAreaWeapons.Count == 2)
		{
			// With two hits, dragging down picks the lower index (the tile entering from above)
			// and dragging up picks the higher one. Hits are added in index order.
			if(touchDirection == touchDirections.DOWN)
			{
				if(changedWeapon == weaponChange.MACHINEGUN)
				{
					selectedMachineGunNumber = selectionAreaWeapons[0];
					
					if(beforeMachineGunNumber != selectedMachineGunNumber)
					{
						audio.PlayOneShot(weaponSelectAudio);
					}
				}
				else if(changedWeapon ==  weaponChange.MISSILE)
				{
					selectedMissileNumber = selectionAreaWeapons[0];
					
					if(beforeMissileNumber != selectedMissileNumber)
					{
						audio.PlayOneShot(weaponSelectAudio);
					}
				}
				else if(changedWeapon ==  weaponChange.GUIDEDMISSILE)
				{
					selectedGuidedMissileNumber = selectionAreaWeapons[0];
					
					if(beforeGuidedMissileNumber!= selectedGuidedMissileNumber)
					{
						audio.PlayOneShot(weaponSelectAudio);
					}
				}
			}
			else if(touchDirection == touchDirections.UP)
			{
				if(changedWeapon == weaponChange.MACHINEGUN)
				{
					selectedMachineGunNumber = selectionAreaWeapons[1];
					
					if(beforeMachineGunNumber != selectedMachineGunNumber)
					{
						audio.PlayOneShot(weaponSelectAudio);
					}
				}
				else if(changedWeapon == weaponChange.MISSILE)
				{
					selectedMissileNumber = selectionAreaWeapons[1];
					
					if(beforeMissileNumber != selectedMissileNumber)
					{
						audio.PlayOneShot(weaponSelectAudio);
					}
				}
				else if(changedWeapon == weaponChange.GUIDEDMISSILE)
				{
					selectedGuidedMissileNumber = selectionAreaWeapons[1];
					
					if(beforeGuidedMissileNumber != selectedGuidedMissileNumber)
					{
						audio.PlayOneShot(weaponSelectAudio);
					}
				}
			}
		}
	}
	
	//Selected IText Center, means object or texture moves to the center heigth and center position
	private void selectedWeaponToCenter(List<Rect> weaponTexture, float moveObjectSpeed)
	{
		
		// The column is chosen by changedWeapon. The rects moved are the live position fields,
		// which are the lists weaponsTexture was set to when the touch began.
		int selectedWeaponCenterTexturePosition = 0;
		
		if(changedWeapon == weaponChange.MACHINEGUN)
		{
			// Compares the selected weapon's live rect with the centre slot; weaponPosition placed
			// weapon i at live index i.
			selectedWeaponNumber = selectedMachineGunNumber;
			selectedWeaponCenterTexturePosition = machineGunTextureBasePosition.Count /2;

			
			// Stops when the tile is within one step plus a pixel of the centre, on either side,
			// or exactly on it. At 417.8 pixels per step, any offset under 418.8 stops the glide
			// at once.
			if((machineGunTexturePosition[selectedWeaponNumber].y < machineGunTextureBasePosition[selectedWeaponCenterTexturePosition].y + (moveObjectSpeed + 1.0f) 
			    && machineGunTexturePosition[selectedWeaponNumber].y > machineGunTextureBasePosition[selectedWeaponCenterTexturePosition].y) ||
			   machineGunTexturePosition[selectedWeaponNumber].y > machineGunTextureBasePosition[selectedWeaponCenterTexturePosition].y - (moveObjectSpeed + 1.0f) 
			   && machineGunTexturePosition[selectedWeaponNumber].y < machineGunTextureBasePosition[selectedWeaponCenterTexturePosition].y ||
			   machineGunTexturePosition[selectedWeaponNumber].y == machineGunTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				// Stopping hands over to windowFunction, which snaps the tiles exactly with
				// weaponPosition and pauses touches.
				weaponWindowOpened = true;
				weaponToCenter = false;
				
			}
			else if(machineGunTexturePosition[selectedWeaponNumber].y > machineGunTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				// A tile below the centre makes the whole column move up by one step.
				for(int i = 0; i < machineGunTexturePosition.Count; i++)
				{
					Rect tempRect = machineGunTexturePosition[i];
					tempRect.y -= moveObjectSpeed ;
					machineGunTexturePosition[i] = tempRect;
				}
				
			}
			else if(machineGunTexturePosition[selectedWeaponNumber].y < machineGunTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				// A tile above the centre makes the whole column move down by one step.
				for(int i = 0; i < machineGunTexturePosition.Count; i++)
				{
					Rect tempRect = machineGunTexturePosition[i];
					tempRect.y += moveObjectSpeed;
					machineGunTexturePosition[i] = tempRect;
				}
			}
		}
		else if(changedWeapon == weaponChange.MISSILE)
		{
			// The missile branch repeats the same stop band and steps on the missile lists.
			selectedWeaponNumber = selectedMissileNumber;
			selectedWeaponCenterTexturePosition = missileTextureBasePosition.Count /2;
			
			if((missileTexturePosition[selectedWeaponNumber].y < missileTextureBasePosition[selectedWeaponCenterTexturePosition].y + (moveObjectSpeed + 1.0f) 
			    && missileTexturePosition[selectedWeaponNumber].y > missileTextureBasePosition[selectedWeaponCenterTexturePosition].y) ||
			   missileTexturePosition[selectedWeaponNumber].y > missileTextureBasePosition[selectedWeaponCenterTexturePosition].y - (moveObjectSpeed + 1.0f) 
			   && missileTexturePosition[selectedWeaponNumber].y < missileTextureBasePosition[selectedWeaponCenterTexturePosition].y ||
			   missileTexturePosition[selectedWeaponNumber].y == missileTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				weaponWindowOpened = true;
				weaponToCenter = false;
				
			}
			else if(missileTexturePosition[selectedWeaponNumber].y > missileTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				for(int i = 0; i < missileTexturePosition.Count; i++)
				{
					Rect tempRect = missileTexturePosition[i];
					tempRect.y -= moveObjectSpeed ;
					missileTexturePosition[i] = tempRect;
				}
				
			}
			else if(missileTexturePosition[selectedWeaponNumber].y < missileTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				for(int i = 0; i < missileTexturePosition.Count; i++)
				{
					Rect tempRect = missileTexturePosition[i];
					tempRect.y += moveObjectSpeed;
					missileTexturePosition[i] = tempRect;
				}
			}
		}
		else if(changedWeapon == weaponChange.GUIDEDMISSILE)
		{
			// The guided-missile branch does the same on its five-slot lists, with the centre at
			// index 2.
			selectedWeaponNumber = selectedGuidedMissileNumber;
			selectedWeaponCenterTexturePosition = guidedMissileTextureBasePosition.Count /2;

			if((guidedMissileTexturePosition[selectedWeaponNumber].y < guidedMissileTextureBasePosition[selectedWeaponCenterTexturePosition].y + (moveObjectSpeed + 1.0f) 
			    && guidedMissileTexturePosition[selectedWeaponNumber].y > guidedMissileTextureBasePosition[selectedWeaponCenterTexturePosition].y) ||
			   guidedMissileTexturePosition[selectedWeaponNumber].y > guidedMissileTextureBasePosition[selectedWeaponCenterTexturePosition].y - (moveObjectSpeed + 1.0f) 
			   && guidedMissileTexturePosition[selectedWeaponNumber].y < guidedMissileTextureBasePosition[selectedWeaponCenterTexturePosition].y ||
			   guidedMissileTexturePosition[selectedWeaponNumber].y == guidedMissileTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				weaponWindowOpened = true;
				weaponToCenter = false;
				
			}
			else if(guidedMissileTexturePosition[selectedWeaponNumber].y > guidedMissileTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				for(int i = 0; i < guidedMissileTexturePosition.Count; i++)
				{
					Rect tempRect = guidedMissileTexturePosition[i];
					tempRect.y -= moveObjectSpeed ;
					guidedMissileTexturePosition[i] = tempRect;
				}
				
			}
			else if(guidedMissileTexturePosition[selectedWeaponNumber].y < guidedMissileTextureBasePosition[selectedWeaponCenterTexturePosition].y)
			{
				
				for(int i = 0; i < guidedMissileTexturePosition.Count; i++)
				{
					Rect tempRect = guidedMissileTexturePosition[i];
					tempRect.y += moveObjectSpeed;
					guidedMissileTexturePosition[i] = tempRect;
				}
			}
		}
	}



	private void OnDestroy()
	{
		// Drops the texture references held here, including the two shared card backgrounds, so
		// nothing in this script keeps them loaded.
		weaponWindowBottomTexture = null;
		WeaponBottomBGTexture = null;
		weaponWindowTopTexture = null;
		WeaponTopBGTexture = null;
		weaponLeftVerticalTexture = null;
		weaponMiddleVerticalTexture = null;
		weaponRightVerticalTexture = null;
		weaponWindowBackGroundTexture = null;
		weaponXTexture = null;
		weaponXClickedTexture = null;

		weaponTransparentBG = null;
		
		weaponPropertiesTexture = null;
		weaponPropertiesFullTexture = null;
		
		weaponDownOk = null;
		weaponDownOkClicked = null;
		weaponUpOk = null;
		weaponUpOkClicked = null;
		
		machineGunTextureList = null;
		missileTextureList = null;
		guidedMissileTextureList = null;
		
		// Unloads assets that nothing references any more, which can include the textures loaded
		// with Resources.Load in Start once the fields above are cleared.
		Resources.UnloadUnusedAssets();
	}
	
	
}
