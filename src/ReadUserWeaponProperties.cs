/*
 * Loads three weapon catalogues from the bundled UserWeaponBaseProperties resource: machine guns,
 * missiles and guided missiles. It then applies ownership flags and current ammo counts from an
 * encrypted saved file. All six lists are sent to ObjectsAndLists. The load runs once, in Start if
 * the saved file exists, otherwise in the first Update that sees it. Each weapon kind keeps its
 * own id field, shared between the base and saved passes, and saved values are written into base
 * entries by that id.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

public class ReadUserWeaponProperties : MonoBehaviour 
{
	/// <summary>
	/// Machine gun entries in document order; list position doubles as the id, so ids must run 0,
	/// 1, 2 in the resource.
	/// </summary>
	List<MachineGunBaseProperties> machineGunBaseProperties;
	List<MissileBaseProperties> missileBaseProperties;
	List<GuidedMissileBaseProperties> guidedMissileBaseProperties;
	/// <summary>
	/// One flag per id child under ownedMachineGun nodes, in document order; likewise for the two
	/// lists below.
	/// </summary>
	List<bool> ownedMachineGunList;
	List<bool> ownedMissileList;
	List<bool> ownedGuidedMissileList;

	UserSelections userSelectionsScript;
	GameObject userSelectionGameObject;
	ObjectsAndLists objectListsScript;

	string userPropFile;
	string decryptedUserProp;
	/// <summary>
	/// Current index per weapon kind, set by id children and used by the named children after them.
	/// The three are kept apart so one kind's parse does not move another's index.
	/// </summary>
	int machineGunID;
	int missileID;
	int guidedMissileID;
	/// <summary>
	/// Set after the first load so Update does not reload.
	/// </summary>
	private bool readProperties;
	// Use this for initialization
	void Start () 
	{
		readProperties = false;
		// Only this saved file gates loading; the bundled resource is not checked.
		userPropFile = Application.persistentDataPath + "/uWe.xml"; 
		userSelectionGameObject = GameObject.Find("UserSelection");
		objectListsScript = userSelectionGameObject.GetComponent (typeof(ObjectsAndLists)) as ObjectsAndLists;
		
		if(File.Exists (userPropFile))
		{
			// Base catalogues first: readWeaponProperties writes ammo counts into entries created
			// here.
			readWeaponBaseProperties ();
			readWeaponProperties ();

			//send info to other classes
			objectListsScript.setOwnedMachineGunList (ownedMachineGunList);
			objectListsScript.setOwnedMissileList (ownedMissileList);
			objectListsScript.setOwnedGuidedMissileList (ownedGuidedMissileList);
			objectListsScript.setMachineGunsBaseProperties (machineGunBaseProperties);
			objectListsScript.setMissilesBaseProperties (missileBaseProperties);
			objectListsScript.setGuidedMissilesBaseProperties (guidedMissileBaseProperties);
			readProperties = true;
		}
	}

	void Update () 
	{
		// Polls each frame until the saved file exists, then loads once and sends all six lists.
		if (File.Exists (userPropFile) && !readProperties) 
		{
			readWeaponBaseProperties ();
			readWeaponProperties ();
			
			//send info to other classes
			objectListsScript.setOwnedMachineGunList (ownedMachineGunList);
			objectListsScript.setOwnedMissileList (ownedMissileList);
			objectListsScript.setOwnedGuidedMissileList (ownedGuidedMissileList);
			objectListsScript.setMachineGunsBaseProperties (machineGunBaseProperties);
			objectListsScript.setMissilesBaseProperties (missileBaseProperties);
			objectListsScript.setGuidedMissilesBaseProperties (guidedMissileBaseProperties);
			readProperties = true;
		}
	}

	void readWeaponBaseProperties()
	{
		XmlDocument xmlDoc = new XmlDocument ();
		TextAsset userWeaponBaseProps =Resources.Load ("UserWeaponBaseProperties", typeof(TextAsset)) as TextAsset;
		// One resource holds all three kinds; each is picked out below by its own tag name.
		xmlDoc.LoadXml (userWeaponBaseProps.text);

		XmlNodeList machineGunList = xmlDoc.GetElementsByTagName ("machineGun");
		machineGunBaseProperties = new List<MachineGunBaseProperties> ();

		//create machineGunBaseProperties
		foreach (XmlNode machineGunNode in machineGunList) 
		{
			// One object per machineGun node. It is added when the id child is read, and named
			// children reach it through machineGunBaseProperties[machineGunID].
			MachineGunBaseProperties machineGunBaseProp = new MachineGunBaseProperties ();
			XmlNodeList machineGunPropertiesList = machineGunNode.ChildNodes;

			foreach(XmlNode machineGun in machineGunPropertiesList)
			{
				//initialize machineGun
				if(machineGun.Attributes["id"] != null)
				{
					// Example: id 0 in the first machineGun node appends at index 0 and stores id
					// 0 on the object; an id of 3 at that point would make the next indexed write
					// throw.
					machineGunID = int.Parse(machineGun.Attributes["id"].Value);
					machineGunBaseProp.setMachineGunID(machineGunID);
					machineGunBaseProperties.Add(machineGunBaseProp);
				}

				if(machineGun.Attributes["name"] != null)
				{
					// Unlisted names are skipped. A value that int.Parse or bool.Parse cannot read
					// throws FormatException and stops the whole load.
					switch(machineGun.Attributes["name"].Value)
					{
					case "Name":
						machineGunBaseProperties[machineGunID].setMachineGunName(machineGun.InnerText);
						break;
					case "Damage":
						machineGunBaseProperties[machineGunID].setMachineGunDamage(int.Parse(machineGun.InnerText));
						break;
					case "RateOfFire":
						machineGunBaseProperties[machineGunID].setMachineGunRateOfFire(int.Parse(machineGun.InnerText));
						break;
					case "FireRange":
						machineGunBaseProperties[machineGunID].setMachineGunFireRange(int.Parse(machineGun.InnerText));
						break;
					case "Price":
						machineGunBaseProperties[machineGunID].setMachineGunPrice(int.Parse(machineGun.InnerText));
						break;
					case "AmmoPrice":
						machineGunBaseProperties[machineGunID].setMachineGunAmmoPrice(int.Parse(machineGun.InnerText));
						break;
					case "UnlimitedAmmo":
						machineGunBaseProperties[machineGunID].setMachineGunUnlimitedAmmo(bool.Parse(machineGun.InnerText));
						break;
					}
				}
			}
		}

		// Same pattern for missiles, with its own id field and list.
		XmlNodeList missileList = xmlDoc.GetElementsByTagName ("missile");
		missileBaseProperties = new List<MissileBaseProperties> ();
		
		//create missileBaseProperties
		foreach (XmlNode missileNode in missileList) 
		{
			MissileBaseProperties missileBaseProp = new MissileBaseProperties ();
			XmlNodeList missilePropertiesList = missileNode.ChildNodes;
			
			foreach(XmlNode missile in missilePropertiesList)
			{
				//initialize missile
				if(missile.Attributes["id"] != null)
				{
					// The missile's id is stored on the object as well as used as its list
					// position.
					missileID = int.Parse(missile.Attributes["id"].Value);
					missileBaseProp.setMissileID(missileID);
					missileBaseProperties.Add(missileBaseProp);
				}
				
				if(missile.Attributes["name"] != null)
				{
					switch(missile.Attributes["name"].Value)
					{
					case "Name":
						missileBaseProperties[missileID].setMissileName(missile.InnerText);
						break;
					case "Damage":
						missileBaseProperties[missileID].setMissileDamage(int.Parse(missile.InnerText));
						break;
					case "Speed":
						missileBaseProperties[missileID].setMissileSpeed(int.Parse(missile.InnerText));
						break;
					case "Range":
						missileBaseProperties[missileID].setMissileRange(int.Parse(missile.InnerText));
						break;
					case "Price":
						missileBaseProperties[missileID].setMissilePrice(int.Parse(missile.InnerText));
						break;
					case "AmmoPrice":
						missileBaseProperties[missileID].setMissileAmmoPrice(int.Parse(missile.InnerText));
						break;
					case "UnlimitedAmmo":
						missileBaseProperties[missileID].setMissileUnlimitedAmmo(bool.Parse(missile.InnerText));
						break;
					}
				}
			}
		}

		// Same pattern for guided missiles. This kind has Tracking and no UnlimitedAmmo key, so
		// such a child here is ignored.
		XmlNodeList guidedMissileList = xmlDoc.GetElementsByTagName ("guidedMissile");
		guidedMissileBaseProperties = new List<GuidedMissileBaseProperties> ();
		
		//create guidedMissileBaseProperties
		foreach (XmlNode guidedMissileNode in guidedMissileList) 
		{
			GuidedMissileBaseProperties guidedMissileBaseProp = new GuidedMissileBaseProperties ();
			XmlNodeList guidedMissilePropertiesList = guidedMissileNode.ChildNodes;
			
			foreach(XmlNode guidedMissile in guidedMissilePropertiesList)
			{
				//initialize guidedMissile
				if(guidedMissile.Attributes["id"] != null)
				{
					// Stores the id and appends. Ids must match list position for the indexing in
					// both passes.
					guidedMissileID = int.Parse(guidedMissile.Attributes["id"].Value);
					guidedMissileBaseProp.setGuidedMissileID(guidedMissileID);
					guidedMissileBaseProperties.Add(guidedMissileBaseProp);
				}
				
				if(guidedMissile.Attributes["name"] != null)
				{
					switch(guidedMissile.Attributes["name"].Value)
					{
					case "Name":
						guidedMissileBaseProperties[guidedMissileID].setGuidedMissileName(guidedMissile.InnerText);
						break;
					case "Damage":
						guidedMissileBaseProperties[guidedMissileID].setGuidedMissileDamage(int.Parse(guidedMissile.InnerText));
						break;
					case "Speed":
						guidedMissileBaseProperties[guidedMissileID].setGuidedMissileSpeed(int.Parse(guidedMissile.InnerText));
						break;
					case "Tracking":
						guidedMissileBaseProperties[guidedMissileID].setGuidedMissileTracking(int.Parse(guidedMissile.InnerText));
						break;
					case "Price":
						guidedMissileBaseProperties[guidedMissileID].setGuidedMissilePrice(int.Parse(guidedMissile.InnerText));
						break;
					case "AmmoPrice":
						guidedMissileBaseProperties[guidedMissileID].setGuidedMissileAmmoPrice(int.Parse(guidedMissile.InnerText));
						break;
					}
				}
			}
		}
	}
	
	void readWeaponProperties()
	{
		// The outer saved file is plain XML; its uW element holds the Base64 ciphertext.
		StreamReader streamReader = new StreamReader (userPropFile);
		XmlDocument xmlDoc = new XmlDocument ();
		try {
			xmlDoc.Load (streamReader);
		} finally {
			streamReader.Close ();
		}
		
		//read and decrypt file
		XmlNode aXmlNode = xmlDoc.GetElementsByTagName("uW")[0];
		string base64UserWeaponPropertiesString = aXmlNode.InnerText;
		decryptedUserProp = decryptFile (base64UserWeaponPropertiesString);
		// The decrypted document replaces the outer one in the same XmlDocument.
		xmlDoc.LoadXml (decryptedUserProp);

		//machine gun
		XmlNodeList ownedMachineGunNodeList = xmlDoc.GetElementsByTagName ("ownedMachineGun");
		ownedMachineGunList = new List<bool> ();

		foreach (XmlNode macineGunNode in ownedMachineGunNodeList) 
		{
			XmlNodeList machineGunList = macineGunNode.ChildNodes;
			
			foreach(XmlNode machineGun in machineGunList)
			{
				if(machineGun.Attributes["id"] != null)
				{
					machineGunID = int.Parse(machineGun.Attributes["id"].Value);
					ownedMachineGunList.Add(bool.Parse(machineGun.InnerText));
				}
				if(machineGun.Attributes["name"] != null)
				{
					switch(machineGun.Attributes["name"].Value)
					{
					// Example: after an id child with id 1, a CurrentAmmo child with text 250 sets
					// machine gun entry 1's current ammo to 250.
					case "CurrentAmmo":
						machineGunBaseProperties[machineGunID].setMachineGunCurrentAmmo(int.Parse(machineGun.InnerText));
						break;
					}
				}
			}
		}

		//missile
		XmlNodeList ownedMissileNodeList = xmlDoc.GetElementsByTagName ("ownedMissile");
		ownedMissileList = new List<bool> ();
		
		foreach (XmlNode missileNode in ownedMissileNodeList) 
		{
			XmlNodeList missileList = missileNode.ChildNodes;
			
			foreach(XmlNode missile in missileList)
			{
				if(missile.Attributes["id"] != null)
				{
					missileID = int.Parse(missile.Attributes["id"].Value);
					ownedMissileList.Add(bool.Parse(missile.InnerText));
				}
				if(missile.Attributes["name"] != null)
				{
					switch(missile.Attributes["name"].Value)
					{
					case "CurrentAmmo":
						missileBaseProperties[missileID].setMissileCurrentAmmo(int.Parse(missile.InnerText));
						break;
					}
				}
			}
		}

		//guided missile
		XmlNodeList ownedGuidedMissileNodeList = xmlDoc.GetElementsByTagName ("ownedGuidedMissile");
		ownedGuidedMissileList = new List<bool> ();
		
		foreach (XmlNode guidedMissileNode in ownedGuidedMissileNodeList) 
		{
			XmlNodeList guidedMissileList = guidedMissileNode.ChildNodes;
			
			foreach(XmlNode guidedMissile in guidedMissileList)
			{
				if(guidedMissile.Attributes["id"] != null)
				{
					guidedMissileID = int.Parse(guidedMissile.Attributes["id"].Value);
					ownedGuidedMissileList.Add(bool.Parse(guidedMissile.InnerText));
				}
				if(guidedMissile.Attributes["name"] != null)
				{
					switch(guidedMissile.Attributes["name"].Value)
					{
					case "CurrentAmmo":
						guidedMissileBaseProperties[guidedMissileID].setGuidedMissileCurrentAmmo(int.Parse(guidedMissile.InnerText));
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Rijndael ECB with PKCS7 padding over Base64 input. The key is the UTF-8 bytes of the
	/// ObjectsAndLists key, which must be 16, 24 or 32 bytes. Bad padding from a wrong key or
	/// altered data can throw CryptographicException.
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
		// The plaintext is decoded as UTF-8 and returned as the inner XML text.
		return UTF8Encoding.UTF8.GetString (resultArray);
	}
}
