/*
 * Builds per-mode game settings from the bundled GameModeBaseProperties resource, then overlays
 * the player's saved per-mode stats and ownership flags from an encrypted XML file in the
 * persistent data folder. Both lists are then handed to the ObjectsAndLists component on the
 * UserSelection object. Loading happens once: in Start if the saved file already exists, otherwise
 * in the first Update that finds it. The base list must be built first, because the saved-stats
 * pass writes into its entries by index. Both passes share the gameModeID field as the index of
 * the mode being read.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

public class ReadGameModeProperties : MonoBehaviour 
{
	/// <summary>
	/// One entry per gameMode node that has an id child, in document order. Position in the list is
	/// used as the mode id, so ids must run 0, 1, 2 in order; a gap such as 0 then 2 makes the
	/// indexing below throw ArgumentOutOfRangeException.
	/// </summary>
	List<GameModeBaseProperties> gameModeBasePropertiesList;
	/// <summary>
	/// One flag per id child in the decrypted saved file, in document order, passed unchanged to
	/// ObjectsAndLists.
	/// </summary>
	List<bool> ownedGameModeList;

	string userPropFile;
	/// <summary>
	/// Set by each id child and read by the named children after it, so within a node the id child
	/// must come first. The value carries over from one method to the next.
	/// </summary>
	int gameModeID;
	string decryptedUserProp;

	/// <summary>
	/// Once true, Update no longer reloads, so each list is built and sent at most once per
	/// component.
	/// </summary>
	private bool readProperties;

	//scripts
	ObjectsAndLists objectListsScript;

	void Start () 
	{
		readProperties = false;
		// Loading waits only on this saved file; the bundled resource is not checked for.
		userPropFile = Application.persistentDataPath + "/uGMe.xml";
		GameObject userSelectionGameObject = GameObject.Find("UserSelection");
		objectListsScript = userSelectionGameObject.GetComponent (typeof(ObjectsAndLists)) as ObjectsAndLists;

		if (File.Exists (userPropFile)) 
		{
			// Order matters: readGameModeProperties writes into gameModeBasePropertiesList, which
			// this call creates.
			readGameModeBaseProperties ();
			readGameModeProperties ();
			objectListsScript.setOwnedGameModeList (ownedGameModeList);
			objectListsScript.setGameModeBaseProperties (gameModeBasePropertiesList);
			readProperties = true;
		}
	}

	void Update () 
	{
		// Polls every frame until the saved file appears. After the load, File.Exists still runs
		// each frame but the body is skipped.
		if (File.Exists (userPropFile) && !readProperties) 
		{
			readGameModeBaseProperties ();
			readGameModeProperties ();
			objectListsScript.setOwnedGameModeList (ownedGameModeList);
			objectListsScript.setGameModeBaseProperties (gameModeBasePropertiesList);
			readProperties = true;
		}
	}

	void readGameModeBaseProperties()
	{
		XmlDocument xmlDoc = new XmlDocument ();
		TextAsset gameModeBaseProps =Resources.Load ("GameModeBaseProperties", typeof(TextAsset)) as TextAsset;
		// Resources.Load gives null when no TextAsset has that name, so reading .text then throws;
		// LoadXml throws XmlException on malformed text.
		xmlDoc.LoadXml (gameModeBaseProps.text);
		XmlNodeList gameModeList = xmlDoc.GetElementsByTagName ("gameMode");
		gameModeBasePropertiesList = new List<GameModeBaseProperties> ();

		//create gameModeBasePropertiesList
		foreach (XmlNode gameModeNode in gameModeList) 
		{
			// One object per gameMode node, added only when an id child is found. Named children
			// always write to the entry at gameModeID, so a node with no id child writes into the
			// entry of the previous node.
			GameModeBaseProperties gameModeBaseProperties = new GameModeBaseProperties ();
			XmlNodeList gameModePropertiesList = gameModeNode.ChildNodes;

			foreach(XmlNode gameMode in gameModePropertiesList)
			{
				//initialize gameMode
				if(gameMode.Attributes["id"] != null)
				{
					// Example: an id of 1 in the second gameMode node sets gameModeID to 1 and
					// appends at index 1, so later named children of that node write to entry 1.
					gameModeID = int.Parse(gameMode.Attributes["id"].Value);
					gameModeBaseProperties.setGameModeID(gameModeID);
					gameModeBasePropertiesList.Add(gameModeBaseProperties);
				}

				if(gameMode.Attributes["name"] != null)
				{
					// Names not listed are ignored. int.Parse and bool.Parse throw FormatException
					// on text they cannot read; bool.Parse accepts True or False in any letter
					// case.
					switch(gameMode.Attributes["name"].Value)
					{
					case "Name":
						gameModeBasePropertiesList[gameModeID].setGameModeName(gameMode.InnerText);
						break;
					case "UnlimitedTime":
						gameModeBasePropertiesList[gameModeID].setGameModeUnlimitedTime(bool.Parse(gameMode.InnerText));
						break;
					case "PlaySeconds":
						gameModeBasePropertiesList[gameModeID].setGameModePlaySeconds(int.Parse(gameMode.InnerText));
						break;
					case "UnlimitedLife":
						gameModeBasePropertiesList[gameModeID].setGameModeUnlimitedLife(bool.Parse(gameMode.InnerText));
						break;
					case "CanAwake":
						gameModeBasePropertiesList[gameModeID].setGameModeCanAwake(bool.Parse(gameMode.InnerText));
						break;
					case "TotalLife":
						gameModeBasePropertiesList[gameModeID].setGameModeTotalLife(int.Parse(gameMode.InnerText));
						break;
					case "MissedPlaneCount":
						gameModeBasePropertiesList[gameModeID].setGameModeMissedPlaneCount(int.Parse(gameMode.InnerText));
						break;
					}
				}
			}
		}
	}

	void readGameModeProperties()
	{
		// The outer file is plain XML whose uGM element holds Base64 ciphertext of a second XML
		// document.
		StreamReader streamReader = new StreamReader (userPropFile);
		XmlDocument xmlDoc = new XmlDocument ();
		try {
			xmlDoc.Load (streamReader);
		} finally {
			streamReader.Close ();
		}

		//read and decrypt file
		XmlNode aXmlNode = xmlDoc.GetElementsByTagName("uGM")[0];
		string base64UserGameModePropertiesString = aXmlNode.InnerText;
		decryptedUserProp = decryptFile (base64UserGameModePropertiesString);
		// Reuses the same XmlDocument: LoadXml replaces the outer content with the decrypted
		// document, so the searches below see only decrypted data.
		xmlDoc.LoadXml (decryptedUserProp);

		XmlNodeList gameModeList = xmlDoc.GetElementsByTagName ("gameMode");
		ownedGameModeList = new List<bool> ();
		
		foreach (XmlNode gameModeNode in gameModeList) 
		{
			XmlNodeList gameModePropertiesList = gameModeNode.ChildNodes;
			
			foreach(XmlNode gameMode in gameModePropertiesList)
			{
				if(gameMode.Attributes["id"] != null)
				{
					gameModeID = int.Parse(gameMode.Attributes["id"].Value);
					// The id child's text is the ownership flag. It adds one bool and sets
					// gameModeID, so the stat children after it update base entry gameModeID.
					ownedGameModeList.Add(bool.Parse(gameMode.InnerText));
				}
				
				if(gameMode.Attributes["name"] != null)
				{
					switch(gameMode.Attributes["name"].Value)
					{
					case "HighScore":
						gameModeBasePropertiesList[gameModeID].setGameModeHighScore(int.Parse(gameMode.InnerText));
						break;
					case "DestroyedEnemy":
						gameModeBasePropertiesList[gameModeID].setGameModeDestroyedEnemy(int.Parse(gameMode.InnerText));
						break;
					case "DestroyedEnemyWithMachineGun":
						gameModeBasePropertiesList[gameModeID].setGameModeDestroyedEnemyWithMachineGun(int.Parse(gameMode.InnerText));
						break;
					case "DestroyedEnemyWithMissile":
						gameModeBasePropertiesList[gameModeID].setGameModeDestroyedEnemyWithMissile(int.Parse(gameMode.InnerText));
						break;
					case "DestroyedEnemyWithGuidedMissile":
						gameModeBasePropertiesList[gameModeID].setGameModeDestroyedEnemyWithGuidedMissile(int.Parse(gameMode.InnerText));
						break;
					case "EarnedMoney":
						gameModeBasePropertiesList[gameModeID].setGameModeEarnedMoney(int.Parse(gameMode.InnerText));
						break;
					case "TotalFlightTime":
						gameModeBasePropertiesList[gameModeID].setGameModeTotalFlightTime(int.Parse(gameMode.InnerText));
						break;
					case "FlightDistance":
						gameModeBasePropertiesList[gameModeID].setGameModeTotalFlightDistance(int.Parse(gameMode.InnerText));
						break;
					case "FiredBullet":
						gameModeBasePropertiesList[gameModeID].setGameModeTotalFiredBullet(int.Parse(gameMode.InnerText));
						break;
					case "BulletHitTarget":
						gameModeBasePropertiesList[gameModeID].setGameModeBulletHitTarget(int.Parse(gameMode.InnerText));
						break;
					case "FiredMissile":
						gameModeBasePropertiesList[gameModeID].setGameModeTotalFiredMissile(int.Parse(gameMode.InnerText));
						break;
					case "MissileHitTarget":
						gameModeBasePropertiesList[gameModeID].setGameModeMissileHitTarget(int.Parse(gameMode.InnerText));
						break;
					case "FiredGuidedMissile":
						gameModeBasePropertiesList[gameModeID].setGameModeTotalFiredGuidedMissile(int.Parse(gameMode.InnerText));
						break;
					case "GuidedMissileHitTarget":
						gameModeBasePropertiesList[gameModeID].setGameModeGuidedMissileHitTarget(int.Parse(gameMode.InnerText));
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Decrypts Base64 text with Rijndael in ECB mode with PKCS7 padding. The key is the UTF-8
	/// bytes of the ObjectsAndLists key string, which must come to 16, 24 or 32 bytes, or setting
	/// Key throws. ECB needs no IV. A wrong key or damaged data can fail the padding check with
	/// CryptographicException.
	/// </summary>
	string decryptFile(string toDecrypt)
	{
		byte[] keyArray = UTF8Encoding.UTF8.GetBytes (objectListsScript.getEncryptionKey());
		byte[] toDecryptArray = Convert.FromBase64String (toDecrypt);
		RijndaelManaged rDel = new RijndaelManaged ();
		rDel.Key = keyArray;
		rDel.Mode = CipherMode.ECB;
		rDel.Padding = PaddingMode.PKCS7;
		ICryptoTransform cTransform = rDel.CreateDecryptor ();
		byte[] resultArray = cTransform.TransformFinalBlock (toDecryptArray, 0, toDecryptArray.Length);
		// The plaintext bytes are read as UTF-8 and returned for XML parsing.
		return UTF8Encoding.UTF8.GetString (resultArray);
	}
}
