/*
 * Loads the terrain1 prefab from Resources into the ObjectsAndLists component on the UserSelection
 * object when that object exists, and caps the frame rate at 30 either way.
 */
using UnityEngine;

public class GetPlaneTerrain : MonoBehaviour {
	private UserSelections userSelectionsScript;
	private ObjectsAndLists objectListsScript;
	private int		selectedPlaneNumber;
	
	// Use this for initialization
	void Start ()
	{
		GameObject settingsObject = GameObject.Find("UserSelection");
		if(settingsObject != null){
			objectListsScript = settingsObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
			objectListsScript.setHarita1GameObject(Resources.Load("Terrain/terrain1" ) as GameObject );
		}
		Application.targetFrameRate = 30;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
