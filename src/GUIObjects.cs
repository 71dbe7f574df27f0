/*
 * Holds fonts and a weapon-selection GUIStyle set on the component, and exposes the style through
 * a getter.
 */
using UnityEngine;

public class GUIObjects : MonoBehaviour {

	public Font ocraFont;
	public Font alquimFont;
	
	public GUIStyle weaponSelectionSkin;
	
	public Font captureItFont;
	public Font cabinFont;
		
	public GUIStyle getWeaponSelectionSkin(){
		return weaponSelectionSkin;
	}

}
