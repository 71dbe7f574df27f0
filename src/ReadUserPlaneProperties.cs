/*
 * Builds the list of player planes from the bundled UserPlaneBaseProperties resource, then applies
 * ownership flags and current upgrade values from an encrypted saved file. Both lists go to
 * ObjectsAndLists. As with the other readers, the load runs once: in Start if the saved file
 * exists, else in the first Update that finds it. The base list must exist before the saved pass,
 * which indexes into it through the shared planeID field.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

public class ReadUserPlaneProperties : MonoBehaviour 
{
	/// <summary>
	/// Indexed by planeID, so each id in the resource must equal the plane's position in document
	/// order, starting at 0.
	/// </summary>
	List<UsersPlaneBaseProperties> usersPlaneProperties;
	List<bool> ownedPlaneList;

	/// <summary>
	/// Set by an id child and used by the named children after it. Within each node the id child
	/// has to come first.
	/// </summary>
	int planeID;

	//scripts
	UserSelections userSelectionsScript;
	GameObject userSelectionGameObject;
	ObjectsAndLists objectListsScript;

	string userPropFile;
	string decryptedUserProp;
	/// <summary>
	/// Set once the load has run; Update then skips reloading.
	/// </summary>
	private bool readProperties;

	void Start () 
	{
		readProperties = false;
		userPropFile = Application.persistentDataPath + "/uPle.xml";
		userSelectionGameObject = GameObject.Find("UserSelection");
		objectListsScript = userSelectionGameObject.GetComponent (typeof(ObjectsAndLists)) as ObjectsAndLists;
		
		if(File.Exists (userPropFile))
		{
			// Base values first: readGamePlayPlaneProperties writes current values into entries
			// this call creates.
			readUserPlaneBaseProperties ();
			readGamePlayPlaneProperties ();

			//send info to other classes
			objectListsScript.setUserBasePlaneProperties (usersPlaneProperties);
			objectListsScript.setOwnedPlaneList (ownedPlaneList);
			readProperties = true;
		}
	}

	void Update () 
	{
		// Covers a saved file created after Start; runs the same steps at most once.
		if (File.Exists (userPropFile) && !readProperties) 
		{
			readUserPlaneBaseProperties ();
			readGamePlayPlaneProperties ();

			//send info to other classes
			objectListsScript.setUserBasePlaneProperties (usersPlaneProperties);
			objectListsScript.setOwnedPlaneList (ownedPlaneList);
			readProperties = true;
		}
	}

	/// <summary>
	/// Same Rijndael ECB/PKCS7 decryption as the game mode reader. The key string's UTF-8 bytes
	/// must be a valid AES key length.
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
		return UTF8Encoding.UTF8.GetString (resultArray);
	}

	void readGamePlayPlaneProperties()
	{		
		StreamReader streamReader = new StreamReader (userPropFile);
		XmlDocument xmlDoc = new XmlDocument ();
		try {
			xmlDoc.Load (streamReader);
		} finally {
			streamReader.Close ();
		}
		
		//read and decrypt file
		XmlNode aXmlNode = xmlDoc.GetElementsByTagName("uPl")[0];
		string base64UserPlanePropertiesString = aXmlNode.InnerText;
		decryptedUserProp = decryptFile (base64UserPlanePropertiesString);
		// Replaces the outer document in place, so the tag search below runs on decrypted content
		// only.
		xmlDoc.LoadXml (decryptedUserProp);

		XmlNodeList ownedPlaneNodeList = xmlDoc.GetElementsByTagName ("ownedPlane");
		ownedPlaneList = new List<bool> ();

		foreach (XmlNode ownedPlaneNode in ownedPlaneNodeList) 
		{
			XmlNodeList ownedPlanePropertiesList = ownedPlaneNode.ChildNodes;
			
			foreach(XmlNode ownedPlaneProperties in ownedPlanePropertiesList)
			{
				if(ownedPlaneProperties.Attributes["id"] != null)
				{
					planeID = int.Parse(ownedPlaneProperties.Attributes["id"].Value);
					// The id child's text is read as the owned flag. One bool is added per id
					// child, so list order follows document order, not id values.
					ownedPlaneList.Add(bool.Parse(ownedPlaneProperties.InnerText));
				}
				if(ownedPlaneProperties.Attributes["name"] != null)
				{
					switch(ownedPlaneProperties.Attributes["name"].Value)
					{
					case "CurrentSpeed":
						// Example: after an id child with id 2, a CurrentSpeed child with text 40
						// sets entry 2's current speed to 40.
						usersPlaneProperties[planeID].setCurrentPlaneSpeed(int.Parse(ownedPlaneProperties.InnerText));
						break;
					case "CurrentSteering":
						usersPlaneProperties[planeID].setCurrentPlaneSteering(int.Parse(ownedPlaneProperties.InnerText));
						break;
					case "CurrentArmor":
						usersPlaneProperties[planeID].setCurrentPlaneArmor(int.Parse(ownedPlaneProperties.InnerText));
						break;
					case "CurrentMaxMissileCount":
						usersPlaneProperties[planeID].setCurrentMaxMissileCount(int.Parse(ownedPlaneProperties.InnerText));
						break;
					case "CurrentMaxGuidedMissileCount":
						usersPlaneProperties[planeID].setCurrentMaxGuidedMissileCount(int.Parse(ownedPlaneProperties.InnerText));
						break;
					}
				}
			}
		}
	}

	void readUserPlaneBaseProperties()
	{
		XmlDocument xmlDoc = new XmlDocument ();
		TextAsset userPlaneBaseProps = Resources.Load ("UserPlaneBaseProperties", typeof(TextAsset)) as TextAsset;
		xmlDoc.LoadXml (userPlaneBaseProps.text);

		XmlNodeList planeList = xmlDoc.GetElementsByTagName ("plane");
		usersPlaneProperties = new List<UsersPlaneBaseProperties> ();

		//create userPlaneList
		foreach (XmlNode planeNode in planeList) 
		{
			// The object never gets its id stored; its list position is the only link to planeID.
			UsersPlaneBaseProperties userPlaneProp = new UsersPlaneBaseProperties ();
			XmlNodeList planePropertiesList = planeNode.ChildNodes;

			foreach (XmlNode plane in planePropertiesList) 
			{
				//initialize plane
				if(plane.Attributes["id"] != null)
				{
					planeID = int.Parse(plane.Attributes["id"].Value);
					// Added once per id child. Later named children in the same node write to this
					// entry through planeID.
					usersPlaneProperties.Add(userPlaneProp);
				}

				if(plane.Attributes["name"] != null)
				{
					switch(plane.Attributes["name"].Value)
					{
					case "Name":
						usersPlaneProperties[planeID].setPlaneName(plane.InnerText);
						break;
					case "MaxSpeed":
						usersPlaneProperties[planeID].setMaxSpeed(int.Parse(plane.InnerText));
						break;
					case "MaxSteering":
						usersPlaneProperties[planeID].setMaxSteering(int.Parse(plane.InnerText));
						break;
					case "MaxArmor":
						usersPlaneProperties[planeID].setMaxArmor(int.Parse(plane.InnerText));
						break;
					case "MissileFeature":
						usersPlaneProperties[planeID].setMissileFeature(bool.Parse(plane.InnerText));
						break;
					case "MaxMissileCount":
						usersPlaneProperties[planeID].setMaxMissileCount(int.Parse(plane.InnerText));
						break;
					case "GuidedMissileFeature":
						usersPlaneProperties[planeID].setGuidedMissileFeature(bool.Parse(plane.InnerText));
						break;
					case "MaxGuidedMissileCount":
						usersPlaneProperties[planeID].setMaxGuidedMissileCount(int.Parse(plane.InnerText));
						break;
					case "Price":
						usersPlaneProperties[planeID].setPlanePrice(int.Parse(plane.InnerText));
						break;
					}
				}
			}
		}
	}
}
