/*
 * Finds the ObjectsAndLists component on the "UserSelection" object, and keeps retrying in Update
 * until it is found, because that object may not exist yet when Start runs.
 */
using UnityEngine;

public class TerrainMove : MonoBehaviour {
    private ObjectsAndLists objectsAndListsScript;

	// Use this for initialization
	void Start () {
        GameObject objectSelection = GameObject.Find("UserSelection");
        if (objectSelection != null)
            objectsAndListsScript = (ObjectsAndLists)objectSelection.GetComponent(typeof(ObjectsAndLists));
	}
	
	// Update is called once per frame
	void Update () {
        if (objectsAndListsScript == null)
        {
            GameObject objectSelection = GameObject.Find("UserSelection");
            if (objectSelection != null)
                objectsAndListsScript = (ObjectsAndLists)objectSelection.GetComponent(typeof(ObjectsAndLists));
        }
	
	}
}
