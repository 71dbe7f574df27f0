/*
 * Prices the next upgrade step of one plane part from a bundled XML list that Start parses, so
 * GetUpgradePrice must not run before Start. GetUpgradePrice finds the selected plane's price
 * section, then reads that part's entries in order. It returns the price and, through getNewValue,
 * the level of the first step above the current value.
 */
using UnityEngine;
using System.Xml;

public class UpgradePlaneController : MonoBehaviour {
	public TextAsset upgradePriceListXML;

	private int newValue;
	private string planePriceListXML = string.Empty;
	private XmlDocument xmlDoc;
	private int price;

	public int getNewValue() {
		return newValue;
	}

	void Start() {
		xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(upgradePriceListXML.text);
	}
	
	public int GetUpgradePrice(int currentValue, string upgradePart, int selectedPlane) {
		newValue = 0;
		price = 0;

		XmlNodeList planeNodesList = xmlDoc.GetElementsByTagName("plane");

		foreach (XmlNode plane in planeNodesList) {
			int planeId = 0;
			foreach (XmlNode planeItem in plane.ChildNodes) {
				if (planeItem.Attributes["id"]!=null) {
					planeId = int.Parse(planeItem.InnerText);
				}
				if (planeId == selectedPlane) {
					// The list is indexed by planeId, so each plane's id must equal its position
					// in the file; the third child holds that plane's price list.
					planePriceListXML = planeNodesList[planeId].ChildNodes[2].OuterXml;
				}
			}

		}

		XmlDocument planePriceDoc = new XmlDocument();
		planePriceDoc.LoadXml(planePriceListXML);
		XmlNodeList nodesList = planePriceDoc.GetElementsByTagName(upgradePart);

		foreach (XmlNode node in nodesList) {
			
			// The check runs before each entry is read. The result is therefore the first entry
			// whose New exceeds currentValue, or the last entry if none does. For example, with
			// entries New 2/100 and New 3/200 and a current value of 2, it returns 200 with
			// newValue 3.
			if (newValue > currentValue) {
				break;
			}

			foreach (XmlNode nodeItem in node.ChildNodes) {

				switch (nodeItem.Attributes["name"].Value) {
				case "New":
					newValue = int.Parse(nodeItem.InnerText);
					break;
				case "Price":
					price = int.Parse(nodeItem.InnerText);
					break;
				}
			
			}
		}
		return price;
	}
}
