using UnityEngine;


/// <summary>
/// Plane selection screen: the add-money window that ADD CASH in the other windows opens through
/// ShowAddMoneyWindow. It lists the cash packs; a pack the store reports paid adds its cash and saves.
/// </summary>
public class AddMoneyGUI : GUIUniversal {

	private ObjectsAndLists objectsAndListsScript;
	private ReadandWriteUserProperties writeUserPropScript;

	private GUIStyle buttonStyle, infoLabelStyle;

	Vector2 buttonSize;
	Rect addMoneyWindowRect, backButtonRect;


	void Start(){

		GameObject userSelectionGameObject = GameObject.Find ("UserSelection");
		objectsAndListsScript = userSelectionGameObject.GetComponent (typeof(ObjectsAndLists)) as ObjectsAndLists;

		GameObject readExternalXMLGameObject = GameObject.Find ("ReadandWriteFromXML");
		writeUserPropScript = readExternalXMLGameObject.GetComponent (typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;

		// WarnButtonStringSize is set in GUIButtons.Start, which runs first.
		buttonStyle						=	MiddleCenterStyle;
		buttonStyle.fontSize			=	WarnButtonStringSize;
		buttonStyle.active.background	=	WarnButtonClickedTexture;
		buttonStyle.normal.background	=	WarnButtonTexture;

		infoLabelStyle					=	MiddleCenterStyle;
		infoLabelStyle.fontSize			=	WarnButtonStringSize;

		// Same window and button sizes as the buy window.
		buttonSize = new Vector2 (Screen.width/7f,Screen.height/8f);
		addMoneyWindowRect = new Rect(Screen.width/2f-Screen.width/3.5f, Screen.height/4f,Screen.width/1.75f, Screen.height/2f);

		backButtonRect = new Rect (addMoneyWindowRect.width/2-buttonSize.x*0.75f/2, addMoneyWindowRect.height*4.4f/6,
		                           buttonSize.x*0.75f, buttonSize.y*0.75f);
	}

	void OnGUI(){

		if (objectsAndListsScript.ShowAddMoneyWindow){
			// Set before the window is drawn, so closing it inside the window clears it.
			objectsAndListsScript.AnotherWindowOpened = true;
			GUI.ModalWindow (0, addMoneyWindowRect, addMoneyWindowFunction,"",MiddleCenterStyle);
		}
	}

	/// <summary>
	/// Modal add-money window: one button a cash pack, two a row, and BACK, which closes it.
	/// </summary>
	void addMoneyWindowFunction(int windowID){

		GUI.DrawTexture (new Rect(0,0,addMoneyWindowRect.width,addMoneyWindowRect.height), WarnWindowTexture);

		GUI.Label (new Rect(0, addMoneyWindowRect.height*0.3f/6, addMoneyWindowRect.width, buttonSize.y*0.75f), AddCashString, infoLabelStyle);

		string[] inAppPurchaseList = objectsAndListsScript.InAppPurchaseList;
		string packButton = null;

		for (int i = 0; i < inAppPurchaseList.Length; i++) {
			// Packs sit on the window's quarter lines, as the buy window's NO and YES do.
			Rect packRect = new Rect(addMoneyWindowRect.width*(1+2*(i%2))/4-buttonSize.x*0.75f, addMoneyWindowRect.height*(1.5f+1.2f*(i/2))/6,
			                         buttonSize.x*1.5f, buttonSize.y*0.75f);
			if (GUI.Button (packRect, string.Empty, buttonStyle))
				packButton = inAppPurchaseList[i];

			// The text is shifted left by half the coin width so text plus coin stay centred together.
			string packText = "+<color=#" + OrangeColor + ">" + inAppPurchaseList[i] + "</color>";
			Vector2 textSize = infoLabelStyle.CalcSize (new GUIContent(packText));
			Rect packLabelRect = new Rect(packRect.x + packRect.width/2 - (textSize.x/2 + textSize.y/2), packRect.y + packRect.height/2 - textSize.y/2,
			                              textSize.x, textSize.y);
			GUI.Label (packLabelRect, packText, infoLabelStyle);
			GUI.DrawTexture (new Rect(packLabelRect.x + packLabelRect.width, packLabelRect.y, textSize.y, textSize.y), MoneyTexture);
		}

		bool backButton = GUI.Button (backButtonRect, BackString, buttonStyle);

		if (backButton) {
			audio.PlayOneShot (BackButtonAudio);
			objectsAndListsScript.ShowAddMoneyWindow = false;
			objectsAndListsScript.AnotherWindowOpened = false;

		} else if (packButton != null) {
			audio.PlayOneShot (ButtonClickAudio);

			// Money is added only when the store reports the pack paid; then it is saved at once
			// and the window closes.
			if (InAppStore.Purchase (packButton)) {
				audio.PlayOneShot (BuyAudio);
				objectsAndListsScript.setUserMoney (objectsAndListsScript.getUserMoney () + int.Parse (packButton));
				writeUserPropScript.writeUserProperties ();

				objectsAndListsScript.ShowAddMoneyWindow = false;
				objectsAndListsScript.AnotherWindowOpened = false;
			}
		}
	}
}
