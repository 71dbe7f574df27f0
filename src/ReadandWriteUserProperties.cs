/*
 * Keeps the player's progress in four XML files under the persistent data path, each wrapping one
 * element whose text is Base64 of Rijndael-encrypted XML. Start finds the ObjectsAndLists and
 * UserSelections components on the "UserSelection" object, reads the general properties file if
 * present, and loads the plane selection scene; Update repeats that read once the file appears.
 * writeUserProperties pulls current values from both components, patches them into the decrypted
 * XML, re-encrypts it and rewrites each file's wrapper element. It needs readUserProperties to
 * have run first, and needs all four files to exist, since each is read before being rewritten.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

public class ReadandWriteUserProperties : MonoBehaviour {

	//This script read and writes user properties.
	//Also it handles xml file opening and encryption operations.

	//Game_Object_and_Scripts
	GameObject userSelectionGameObject;
	/// <summary>
	/// Both components are looked up once in Start; they supply the values written and receive the
	/// values read.
	/// </summary>
	ObjectsAndLists objectListsScript;
	UserSelections userSelectionsScript;
	
	/// <summary>
	/// Decrypted properties XML kept by readUserProperties; writeUserProperties calls LoadXml on
	/// it, so a write before any read has no text to patch.
	/// </summary>
	string decryptedUserProp;
	/// <summary>
	/// The decrypted text of the other three files is refreshed from disk on every write, not kept
	/// from a read.
	/// </summary>
	string decryptedUserPlane;
	string decryptedUserWeapon;
	string decryptedUserGameMode;
	string userPropFile, userPlaneFile, userWeaponFile, userGameModeFile;

	/// <summary>
	/// Copied from ObjectsAndLists at the start of each write and indexed by the id attribute of
	/// the matching XML entries.
	/// </summary>
	List<bool> ownedPlaneList;
	List<bool> ownedMachineGunList;
	List<bool> ownedMissileList;
	List<bool> ownedGuidedMissileList;
	List<bool> ownedGameModeList;

	/// <summary>
	/// Per-item property lists, indexed by the same ids as the ownership lists.
	/// </summary>
	List<UsersPlaneBaseProperties> userPlanesBaseProperties;
	List<GameModeBaseProperties> gameModeBaseProperties;

	List<MachineGunBaseProperties> machineGunBaseProperties;
	List<MissileBaseProperties> missileBaseProperties;
	List<GuidedMissileBaseProperties> guidedMissileBaseProperties;

	/// <summary>
	/// Each holds the id of the most recent child with an id attribute, so a later sibling with
	/// only a name attribute reads the properties of that item.
	/// </summary>
	int planeID, machineGunID, missileID, guidedMissileID, gameModeID;

	/// <summary>
	/// Ensures the properties file is read at most once, whether Start or Update reads it first.
	/// </summary>
	bool readProperties;

	// Use this for initialization
	void Start () {

		//Xml_Files
		readProperties = false;

		//Game_Object_and_Scripts
		userSelectionGameObject = GameObject.Find ("UserSelection");
		// GameObject.Find returns null when no object has that name, and the GetComponent call
		// then throws.
		objectListsScript = userSelectionGameObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		userSelectionsScript = userSelectionGameObject.GetComponent(typeof(UserSelections)) as UserSelections;

		//Xml_Files
		userPropFile = Application.persistentDataPath + "/uPe.xml";
		// Each path pairs with the wrapper tag used for it below: uP, uPl, uW and uGM.
		userPlaneFile = Application.persistentDataPath + "/uPle.xml";
		userWeaponFile = Application.persistentDataPath + "/uWe.xml";
		userGameModeFile = Application.persistentDataPath + "/uGMe.xml";

		// When the file is missing, reading is left to Update, which checks every frame.
		if(File.Exists(userPropFile))
		{
			readUserProperties();
			readProperties = true;
		}

		// The scene loads whether or not the properties file existed.
		Application.LoadLevel("planeSelectionScene");
	}

	void Update()
	{
		// Polls the file system each frame until the properties file exists, then reads it once.
		if (File.Exists (userPropFile) && readProperties == false) 
		{
			readUserProperties ();
			readProperties = true;
		}
	}

	public void writeUserProperties()
	{
		// Lists are fetched fresh on every call so each save reflects the current state.
		ownedPlaneList = objectListsScript.getOwnedPlaneList ();
		ownedMachineGunList = objectListsScript.getOwnedMachineGunList();
		ownedMissileList = objectListsScript.getOwnedMissileList();
		ownedGuidedMissileList = objectListsScript.getOwnedGuidedMissileList();
		ownedGameModeList = objectListsScript.getOwnedGameModeList();

		userPlanesBaseProperties = objectListsScript.getUserPlaneBaseProperties ();
		machineGunBaseProperties = objectListsScript.getMachineGunsBaseProperties ();
		missileBaseProperties = objectListsScript.getMissilesBaseProperties ();
		guidedMissileBaseProperties = objectListsScript.getGuidedMissilesBaseProperties ();
		gameModeBaseProperties = objectListsScript.getGameModeBasePropertiesList ();

		XmlDocument unPC1 = new XmlDocument ();
		// Starts from the text stored at read time instead of the file, so names not matched below
		// are written back with their values from that read.
		unPC1.LoadXml (decryptedUserProp);

		XmlNodeList doc1List = unPC1.GetElementsByTagName("properties");
		// Only direct children of the first properties element are visited; each must have a name
		// attribute or the switch throws, and unmatched names keep their text.
		XmlNodeList doc1ChildList = doc1List[0].ChildNodes;

		foreach (XmlNode xn in doc1ChildList)
		{
			// Reading also accepts the spaced name "Total Flight Time", but only "TotalFlightTime"
			// is refreshed here, so a node with the spaced name keeps its stored value.
			switch(xn.Attributes["name"].Value)
			{
			case "GameVersion":
				xn.InnerText = objectListsScript.getGameVersion();
				break;
			case "Money":
				xn.InnerText = objectListsScript.getUserMoney().ToString();
				break;
			case "TotalFlightTime":
				xn.InnerText = objectListsScript.getUserTotalFlightTime().ToString();
				break;
			case "TotalFlightDistance":
				xn.InnerText = objectListsScript.getUserTotalFlightDistance().ToString();
				break;
			case "TotalDestroyedEnemy":
				xn.InnerText = objectListsScript.getUserTotalDestroyedEnemy().ToString();
				break;
			case "TotalDestroyedEnemyWithMachineGun":
				xn.InnerText = objectListsScript.getUserTotalDestroyedEnemyWithMachineGun().ToString();
				break;
			case "TotalDestroyedEnemyWithMissile":
				xn.InnerText = objectListsScript.getUserTotalDestroyedEnemyWithMissile().ToString();
				break;
			case "TotalDestroyedEnemyWithGuidedMissile":
				xn.InnerText = objectListsScript.getUserTotalDestroyedEnemyWithGuidedMissile().ToString();
				break;
			case "TotalEarnedMoney":
				xn.InnerText = objectListsScript.getUserTotalEarnedMoney().ToString();
				break;
			case "TotalFiredBullet":
				xn.InnerText = objectListsScript.getUserTotalFiredBullet().ToString();
				break;
			case "TotalBulletHitTarget":
				xn.InnerText = objectListsScript.getUserTotalBulletHitTarget().ToString();
				break;
			case "TotalFiredMissile":
				xn.InnerText = objectListsScript.getUserTotalFiredMissile().ToString();
				break;
			case "TotalMissileHitTarget":
				xn.InnerText = objectListsScript.getUserTotalMissileHitTarget().ToString();
				break;
			case "TotalFiredGuidedMissile":
				xn.InnerText = objectListsScript.getUserTotalFiredGuidedMissile().ToString();
				break;
			case "TotalGuidedMissileHitTarget":
				xn.InnerText = objectListsScript.getUserTotalGuidedMissileHitTarget().ToString();
				break;
			case "LastSelectedPlane":
				xn.InnerText = userSelectionsScript.getSelectedPlane().ToString();
				break;
			case "LastEquippedMachineGun":
				xn.InnerText = userSelectionsScript.getEquippedMachineGun().ToString();
				break;
			case "LastEquippedMissile":
				xn.InnerText = userSelectionsScript.getEquippedMissile().ToString();
				break;
			case "LastEquippedGuidedMissile":
				xn.InnerText = userSelectionsScript.getEquippedGuidedMissile().ToString();
				break;
			case "AccelerationCalibration":
				xn.InnerText = objectListsScript.getAccelerationCalibration().ToString();
				break;
			}
		}

		//encryption
		string upData = unPC1.InnerXml;
		string encUPData = encryptFile (upData);
		// Saves the re-encrypted properties back into the uP element of the same file.
		saveToXMLFile (encUPData, userPropFile, "uP");

		//file writing
		StreamReader sr = new StreamReader(userPlaneFile);

		XmlDocument doc = new XmlDocument();
		try {
			// The finally closes the reader even if the wrapper XML fails to parse, so the file is
			// free for saveToXMLFile later.
			doc.Load(sr);
		} finally {
			sr.Close ();
		}

		XmlNode uPlane = doc.GetElementsByTagName("uPl")[0];
		string encryptedUserPlane = uPlane.InnerText;
		// The wrapper's text is the encrypted plane XML; decrypting it gives the document patched
		// below.
		decryptedUserPlane = decryptFile (encryptedUserPlane);

		XmlDocument unPC = new XmlDocument ();
		unPC.LoadXml (decryptedUserPlane);

		// Children are handled in document order: an id child sets planeID and gets the ownership
		// flag as "True" or "False", and a named child takes its value from the plane with that
		// id. Example: a child with id="2" followed by one named "CurrentArmor" writes plane 2's
		// armor.
		XmlNodeList ownedPlaneNodes = unPC.GetElementsByTagName ("ownedPlane");
		foreach (XmlNode node in ownedPlaneNodes) {
			foreach (XmlNode node2 in node) {
				if(node2.Attributes["id"] != null)
				{
					// int.Parse throws on a non-numeric id, and an id at or past the list length
					// throws when indexing.
					planeID = int.Parse (node2.Attributes ["id"].Value);
					node2.InnerText = ownedPlaneList[planeID].ToString();
				}

				// A child with both attributes first gets its ownership flag, then has it
				// overwritten by the named property.
				if (node2 != null && node2.Attributes ["name"] != null) {
					switch (node2.Attributes ["name"].Value) {
					case "CurrentSpeed":
						node2.InnerText = userPlanesBaseProperties[planeID].getCurrentPlaneSpeed ().ToString();
						break;
					case "CurrentSteering":
						node2.InnerText = userPlanesBaseProperties[planeID].getCurrentPlaneSteering ().ToString();
						break;
					case "CurrentArmor":
						node2.InnerText = userPlanesBaseProperties[planeID].getCurrentPlaneArmor ().ToString();
						break;
					case "CurrentMaxMissileCount":
						node2.InnerText = userPlanesBaseProperties[planeID].getCurrentMaxMissileCount ().ToString();
						break;
					case "CurrentMaxGuidedMissileCount":
						node2.InnerText = userPlanesBaseProperties[planeID].getCurrentMaxGuidedMissileCount ().ToString();
						break;
					}
				}
			}
		}

		//encryption
		string upPData = unPC.InnerXml;
		string encUPPData = encryptFile (upPData);
		// The plane data is saved under its own wrapper tag uPl.
		saveToXMLFile (encUPPData, userPlaneFile, "uPl");

		//File_writing
		sr = new StreamReader(userWeaponFile);

		doc = new XmlDocument();
		try {
			doc.Load(sr);
		} finally {
			sr.Close ();
		}

		XmlNode uWeapon = doc.GetElementsByTagName("uW")[0];
		string encryptedUserWeapon = uWeapon.InnerText;
		decryptedUserWeapon = decryptFile (encryptedUserWeapon);

		XmlDocument unWC = new XmlDocument ();
		// Machine guns, missiles and guided missiles share this one decrypted document and are
		// saved together.
		unWC.LoadXml (decryptedUserWeapon);

		//Machine_Gun
		XmlNodeList ownedMachineGunNodes = unWC.GetElementsByTagName ("ownedMachineGun");
		// Same id-then-name pattern as planes; CurrentAmmo is the only named value refreshed.
		foreach (XmlNode node in ownedMachineGunNodes) {
			foreach (XmlNode node2 in node) {
				if(node2.Attributes["id"] != null)
				{
					machineGunID = int.Parse (node2.Attributes ["id"].Value);
					node2.InnerText = ownedMachineGunList[machineGunID].ToString();
				}
				if (node2.Attributes ["name"] != null) {
					switch (node2.Attributes ["name"].Value) {
					case "CurrentAmmo":
						node2.InnerText = machineGunBaseProperties [machineGunID].getMachineGunCurrentAmmo ().ToString ();
						break;
					}
				}
			}
		}

		//Missile
		XmlNodeList ownedMissileNodes = unWC.GetElementsByTagName ("ownedMissile");
		// Missile entries follow the same pattern, using missileID and their own ammo getter.
		foreach (XmlNode node in ownedMissileNodes) {
			foreach (XmlNode node2 in node) {
				if(node2.Attributes["id"] != null)
				{
					missileID = int.Parse (node2.Attributes ["id"].Value);
					node2.InnerText = ownedMissileList[missileID].ToString();
				}
				if (node2.Attributes ["name"] != null) {
					switch (node2.Attributes ["name"].Value) {
					case "CurrentAmmo":
						node2.InnerText = missileBaseProperties [missileID].getMissileCurrentAmmo ().ToString ();
						break;
					}
				}
			}
		}

		//Guided_Missile
		XmlNodeList ownedGuidedMissileNodes = unWC.GetElementsByTagName ("ownedGuidedMissile");
		// Guided missile entries follow the same pattern, using guidedMissileID.
		foreach (XmlNode node in ownedGuidedMissileNodes) {
			foreach (XmlNode node2 in node) {
				if(node2.Attributes["id"] != null)
				{
					guidedMissileID = int.Parse (node2.Attributes ["id"].Value);
					node2.InnerText = ownedGuidedMissileList[guidedMissileID].ToString();
				}
				if (node2.Attributes ["name"] != null) {
					switch (node2.Attributes ["name"].Value) {
					case "CurrentAmmo":
						node2.InnerText = guidedMissileBaseProperties [guidedMissileID].getGuidedMissileCurrentAmmo ().ToString ();
						break;
					}
				}
			}
		}

		//encryption
		string uWData = unWC.InnerXml;
		string encUWData = encryptFile (uWData);
		// The whole weapon document is saved once, after all three weapon types are patched.
		saveToXMLFile (encUWData, userWeaponFile, "uW");

		//file writing
		sr = new StreamReader(userGameModeFile);

		doc = new XmlDocument();
		try {
			doc.Load(sr);
		} finally {
			sr.Close ();
		}

		XmlNode uGameMode = doc.GetElementsByTagName("uGM")[0];
		string encryptedUserGameMode = uGameMode.InnerText;
		decryptedUserGameMode = decryptFile (encryptedUserGameMode);

		XmlDocument unGMC = new XmlDocument ();
		unGMC.LoadXml (decryptedUserGameMode);

		// Game mode entries use the element name gameMode; an id child stores whether that mode is
		// owned.
		XmlNodeList ownedGameModeNodes = unGMC.GetElementsByTagName ("gameMode");
		foreach (XmlNode node in ownedGameModeNodes) {
			foreach (XmlNode node2 in node) {
				if(node2.Attributes["id"] != null)
				{
					gameModeID = int.Parse (node2.Attributes ["id"].Value);
					node2.InnerText = ownedGameModeList[gameModeID].ToString();
				}
				// Each named child takes a per-mode statistic from the game mode picked by the
				// last id seen.
				if (node2.Attributes ["name"] != null) {
					switch (node2.Attributes ["name"].Value) {
					case "HighScore":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeHighScore().ToString();
						break;
					case "DestroyedEnemy":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeDestroyedEnemy().ToString();
						break;
					case "DestroyedEnemyWithMachineGun":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeDestroyedEnemyWithMachineGun().ToString();
						break;
					case "DestroyedEnemyWithMissile":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeDestroyedEnemyWithMissile().ToString();
						break;
					case "DestroyedEnemyWithGuidedMissile":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeDestroyedEnemyWithGuidedMissile().ToString();
						break;
					case "EarnedMoney":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeEarnedMoney().ToString();
						break;
					case "TotalFlightTime":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeTotalFlightTime().ToString();
						break;
					case "FlightDistance":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeTotalFlightDistance().ToString();
						break;
					case "FiredBullet":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeTotalFiredBullet().ToString();
						break;
					case "BulletHitTarget":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeBulletHitTarget().ToString();
						break;
					case "FiredMissile":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeTotalFiredMissile().ToString();
						break;
					case "MissileHitTarget":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeMissileHitTarget().ToString();
						break;
					case "FiredGuidedMissile":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeTotalFiredGuidedMissile().ToString();
						break;
					case "GuidedMissileHitTarget":
						node2.InnerText = gameModeBaseProperties[gameModeID].getGameModeGuidedMissileHitTarget().ToString();
						break;
					}
				}
			}
		}

		//encryption
		string unGMData = unGMC.InnerXml;
		string encUGMData = encryptFile (unGMData);
		// The game mode file is written last, so an exception in an earlier step leaves it
		// unchanged.
		saveToXMLFile (encUGMData, userGameModeFile, "uGM");
	}

	//Xml_Files
	void readUserProperties()
	{
		// StreamReader throws if the file is missing; both callers check File.Exists first.
		StreamReader sr = new StreamReader(userPropFile);

		XmlDocument doc1 = new XmlDocument ();
		try {
			doc1.Load (sr);
		} finally {
			sr.Close ();
		}
		// The file on disk wraps a single uP element whose text is the encrypted properties XML.
		XmlNode userProp = doc1.GetElementsByTagName("uP")[0];
		string encryptedUserProp = userProp.InnerText;

		decryptedUserProp = decryptFile (encryptedUserProp);

		// doc1 is reused: LoadXml replaces the wrapper with the decrypted document.
		doc1.LoadXml (decryptedUserProp);

		XmlNodeList doc1List = doc1.GetElementsByTagName("properties");
		XmlNodeList doc1ChildList = doc1List[0].ChildNodes;

		foreach (XmlNode xn in doc1ChildList)
		{
			// As when writing, each child needs a name attribute, and unknown names are ignored.
			switch(xn.Attributes["name"].Value)
			{
			case "GameVersion":
				objectListsScript.setGameVersion(xn.InnerText);
				break;
			case "Money":
				// int.Parse throws on empty or non-numeric text, which stops the read partway with
				// earlier values already applied.
				objectListsScript.setUserMoney(int.Parse(xn.InnerText));
				break;
			// Both the spaced and unspaced names map to the same setter, so either spelling in the
			// file restores flight time.
			case "Total Flight Time":
				objectListsScript.setUserTotalFlightTime(int.Parse(xn.InnerText));
				break;
			case "TotalFlightTime":
				objectListsScript.setUserTotalFlightTime(int.Parse(xn.InnerText));
				break;
			case "TotalFlightDistance":
				objectListsScript.setUserTotalFlightDistance(int.Parse(xn.InnerText));
				break;
			case "TotalDestroyedEnemy":
				objectListsScript.setUserTotalDestroyedEnemy(int.Parse(xn.InnerText));
				break;
			case "TotalDestroyedEnemyWithMachineGun":
				objectListsScript.setUserTotalDestroyedEnemyWithMachineGun(int.Parse(xn.InnerText));
				break;
			case "TotalDestroyedEnemyWithMissile":
				objectListsScript.setUserTotalDestroyedEnemyWithMissile(int.Parse(xn.InnerText));
				break;
			case "TotalDestroyedEnemyWithGuidedMissile":
				objectListsScript.setUserTotalDestroyedEnemyWithGuidedMissile(int.Parse(xn.InnerText));
				break;
			case "TotalEarnedMoney":
				objectListsScript.setUserTotalEarnedMoney(int.Parse(xn.InnerText));
				break;
			case "TotalFiredBullet":
				objectListsScript.setUserTotalFiredBullet(int.Parse(xn.InnerText));
				break;
			case "TotalBulletHitTarget":
				objectListsScript.setUserTotalBulletHitTarget(int.Parse(xn.InnerText));
				break;
			case "TotalFiredMissile":
				objectListsScript.setUserTotalFiredMissile(int.Parse(xn.InnerText));
				break;
			case "TotalMissileHitTarget":
				objectListsScript.setUserTotalMissileHitTarget(int.Parse(xn.InnerText));
				break;
			case "TotalFiredGuidedMissile":
				objectListsScript.setUserTotalFiredGuidedMissile(int.Parse(xn.InnerText));
				break;
			case "TotalGuidedMissileHitTarget":
				objectListsScript.setUserTotalGuidedMissileHitTarget(int.Parse(xn.InnerText));
				break;
			case "LastSelectedPlane":
				// The last selections are restored into UserSelections rather than
				// ObjectsAndLists.
				userSelectionsScript.setSelectedPlane(int.Parse(xn.InnerText));
				break;
			case "LastEquippedMachineGun":
				userSelectionsScript.setEquippedMachineGun(int.Parse(xn.InnerText));
				break;
			case "LastEquippedMissile":
				userSelectionsScript.setEquippedMissile(int.Parse(xn.InnerText));
				break;
			case "LastEquippedGuidedMissile":
				userSelectionsScript.setEquippedGuidedMissile(int.Parse(xn.InnerText));
				break;
			case "AccelerationCalibration":
				// ToString on write and float.Parse here both use the current culture, so the
				// value round-trips while the culture stays the same.
				objectListsScript.setAccelerationCalibration(float.Parse(xn.InnerText));
				break;
			}
		}
	}

	//Xml_Files
	string encryptFile(string toEncrypt)
	{
		// The key is the UTF-8 bytes of the string from ObjectsAndLists; RijndaelManaged accepts
		// 16, 24 or 32 bytes and throws on other lengths when Key is set.
		byte[] keyArray = System.Text.Encoding.UTF8.GetBytes (objectListsScript.getEncryptionKey());

		byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes (toEncrypt);

		RijndaelManaged rDel = new RijndaelManaged ();
		rDel.Key = keyArray;
		// ECB takes no IV, so only the key is needed to decrypt; PKCS7 pads to the 16-byte block,
		// so a 20-byte input becomes 32 bytes, or 44 Base64 characters.
		rDel.Mode = CipherMode.ECB;
		rDel.Padding = PaddingMode.PKCS7;

		ICryptoTransform cTransform = rDel.CreateEncryptor ();
		byte[] resultArray = cTransform.TransformFinalBlock (toEncryptArray, 0, toEncryptArray.Length);		
		// Base64 turns the binary ciphertext into text that can be stored inside an XML element.
		return Convert.ToBase64String (resultArray, 0, resultArray.Length);
	}

	//Xml_Files
	string decryptFile(string toDecrypt)
	{
		byte[] keyArray = System.Text.Encoding.UTF8.GetBytes (objectListsScript.getEncryptionKey());
		// FromBase64String throws on malformed text; damaged data or a different key usually fails
		// the PKCS7 padding check when decrypting.
		byte[] toDecryptArray = Convert.FromBase64String (toDecrypt);
		
		RijndaelManaged rDel = new RijndaelManaged ();
		rDel.Key = keyArray;
		rDel.Mode = CipherMode.ECB;
		rDel.Padding = PaddingMode.PKCS7;
		
		ICryptoTransform cTransform = rDel.CreateDecryptor ();
		byte[] resultArray = cTransform.TransformFinalBlock (toDecryptArray, 0, toDecryptArray.Length);		
		// Reverses the UTF-8 step of encryptFile, giving back the original XML text.
		return UTF8Encoding.UTF8.GetString (resultArray);
	}

	//Xml_Files
	void saveToXMLFile(string fileData, string filePath, string tagName)
	{
		XmlDocument doc = new XmlDocument ();
		// Reloads the current file so all content outside the wrapper element is kept; only the
		// first element named tagName gets the new text.
		doc.Load (filePath);
		XmlNode node = doc.GetElementsByTagName (tagName)[0];
		node.InnerText = fileData;
		// FileMode.Create truncates the existing file, so the saved document replaces the old
		// contents entirely.
		StreamWriter sw = new StreamWriter (new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite));
		doc.Save (sw);
		sw.Close ();
	}
}
