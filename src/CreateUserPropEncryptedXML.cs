/*
 * On Awake, reads the stored user-properties file, decrypts its payload and takes its GameVersion
 * property. Unless that version is exactly "1.0", it deletes all four stored property files. Each
 * file still missing is then rebuilt from a bundled text resource: the text is encrypted and
 * written as the text of a single XML element. encryptFile and decryptFile are exact inverses:
 * UTF-8 text, then Rijndael in ECB mode with PKCS7 padding, then Base64. Both get their key from
 * the ObjectsAndLists component, so that component must be resolved first.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Text;

public class CreateUserPropEncryptedXML : MonoBehaviour {

	ObjectsAndLists objectListsScript;
	string decryptedUserProp;
	
	void Awake() {
		GameObject objLists = GameObject.Find("UserSelection");
		// Every encrypt and decrypt below reads its key from this component, so it must be found
		// before any file work starts.
		objectListsScript = objLists.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		
		string userPropPath = Application.persistentDataPath + "/uPe.xml";
		string userGameModePropPath = Application.persistentDataPath + "/uGMe.xml";
		string userPlanePropPath = Application.persistentDataPath + "/uPle.xml";
		string userWeaponPropPath = Application.persistentDataPath + "/uWe.xml";

		string fileVersion="0";

		//Inorder to update files we need to get GameVersion value, check if that value is up to date with gameVersion

		if (File.Exists(userPropPath)) {
			StreamReader streamReader = new StreamReader(userPropPath);
			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver keeps Load from fetching any external DTD or entity that the file
			// refers to.
			xmlDoc.XmlResolver = null;
			try {
				xmlDoc.Load(streamReader);

				// The outer file holds one "uP" element whose text is the Base64 ciphertext; if
				// that element is missing, indexing throws and the catch below handles it.
				XmlNode node = xmlDoc.GetElementsByTagName("uP")[0];
				string filePropData = node.InnerText;
				decryptedUserProp = decryptFile(filePropData);
				// Reloading replaces the outer wrapper with the decrypted XML, and the property
				// list is read from this inner document.
				xmlDoc.LoadXml(decryptedUserProp);
				XmlNodeList propertiesList = xmlDoc.GetElementsByTagName("properties");

				XmlNodeList propChildNodes = propertiesList[0].ChildNodes;

				foreach (XmlNode ppnode in propChildNodes) {
					// Every child must carry a name attribute; one without it throws, and
					// fileVersion keeps whatever value it held at that point.
					switch (ppnode.Attributes["name"].Value) {
					case "GameVersion":
						fileVersion = ppnode.InnerText;
						break;
					}
				}
			} catch (Exception) {
				// A damaged file reads as no version, so the files are made afresh below.
			} finally {
				streamReader.Close();
			}
		} 

		//Check is our fileversion up to date. If not update the files.
		if (fileVersion!="1.0") {
			// A version other than "1.0", including the "0" default left by a missing or
			// unreadable file, removes all four files so that each check below rebuilds its file.
			// File.Delete does nothing for a path that does not exist.
			File.Delete(userPropPath);
			File.Delete(userGameModePropPath);
			File.Delete(userPlanePropPath);
			File.Delete(userWeaponPropPath);
		}

		//Set userProperties
		if(!File.Exists(userPropPath)) {
			TextAsset dataUPTextAssets = Resources.Load("UserPropertiesBase",typeof(TextAsset)) as TextAsset;
			string encryptedUserPropData = encryptFile(dataUPTextAssets.text);
			
			// "uP" must match the tag that the version check reads back.
			saveToXMLFile(encryptedUserPropData, userPropPath, "uP");
		} 

		//Set userGameModeProperties
		if(!File.Exists(userGameModePropPath)) {
			
			TextAsset dataUGMPTextAssets = Resources.Load("UserGameModeProperties",typeof(TextAsset)) as TextAsset;
			string encryptedGMPData = encryptFile(dataUGMPTextAssets.text);

			saveToXMLFile(encryptedGMPData, userGameModePropPath, "uGM");
		}

		//Set userPlaneProperties
		if(!File.Exists(userPlanePropPath)) {
			TextAsset dataUPlTextAssets = Resources.Load("UserPlaneProperties",typeof(TextAsset)) as TextAsset;
			string encryptedPlData = encryptFile(dataUPlTextAssets.text);

			saveToXMLFile(encryptedPlData, userPlanePropPath, "uPl");
		}

		//Set userWeaponProperties
		if(!File.Exists(userWeaponPropPath)) {
			TextAsset dataUWTextAssets = Resources.Load("UserWeaponProperties",typeof(TextAsset)) as TextAsset;
			string encryptedWData = encryptFile(dataUWTextAssets.text);

			saveToXMLFile(encryptedWData, userWeaponPropPath, "uW");
		}
	}

	private void saveToXMLFile(string fileData, string filePath, string elementName) {
		// FileMode.Create overwrites an existing file. The saved document is one element whose
		// text is the Base64 payload.
		FileStream fileStream = new FileStream(filePath,FileMode.Create, FileAccess.ReadWrite);
		
		XmlDocument xmlDoc = new XmlDocument();
		XmlElement xmlElement = xmlDoc.CreateElement(elementName);
		XmlText xmlData = xmlDoc.CreateTextNode(fileData);
		xmlDoc.AppendChild(xmlElement);
		xmlElement.AppendChild(xmlData);
		xmlDoc.Save(fileStream);
		fileStream.Close();
	}

	private string encryptFile(string toEncrypt) {
		
		byte[] keyArray = UTF8Encoding.UTF8.GetBytes(objectListsScript.getEncryptionKey());
		
		byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);
		
		RijndaelManaged rDel = new RijndaelManaged();
		rDel.Key = keyArray;
		// ECB uses no IV, so decryptFile needs only the same key, mode and padding to reverse
		// this.
		rDel.Mode = CipherMode.ECB;
		rDel.Padding = PaddingMode.PKCS7;

		ICryptoTransform crypt = rDel.CreateEncryptor();
		byte[] resultArray = crypt.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

		// With the default 16-byte block, a 10-byte text pads to 16 bytes and encodes to 24 Base64
		// characters. A 16-byte text gains a full padding block, giving 32 bytes and 44
		// characters.
		return Convert.ToBase64String(resultArray, 0, resultArray.Length);
	}

	private string decryptFile(string toDecrypt) {
		// The key is the UTF-8 bytes of the key string, so its byte length must be a size Rijndael
		// accepts, or setting Key throws.
		byte[] keyArray = UTF8Encoding.UTF8.GetBytes(objectListsScript.getEncryptionKey());
		
		byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);
		
		RijndaelManaged rDel = new RijndaelManaged();
		rDel.Key = keyArray;
		rDel.Mode = CipherMode.ECB;
		rDel.Padding = PaddingMode.PKCS7;
		
		ICryptoTransform crypt = rDel.CreateDecryptor();
		// Bad Base64 throws FormatException, and a wrong key or altered ciphertext usually fails
		// the padding check and throws; both reach the catch in Awake.
		byte[] resultArray = crypt.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

		return UTF8Encoding.UTF8.GetString(resultArray);
	}
}
