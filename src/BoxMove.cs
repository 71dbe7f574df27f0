/*
 * Each frame, moves the attached object along world z by the speed read from the ObjectsAndLists
 * component on "UserSelection", and holds it still while that component reports the game paused.
 */
using UnityEngine;

public class BoxMove : MonoBehaviour {

	private ObjectsAndLists objectsAndListsScript;
	
	// Use this for initialization
	void Start () {
	
		GameObject userSelectionGameObject = GameObject.Find ("UserSelection");
		objectsAndListsScript = userSelectionGameObject.GetComponent (typeof(ObjectsAndLists)) as ObjectsAndLists;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// If Start left the reference null, the lookup is repeated on every frame until a
		// component is found.
		if (objectsAndListsScript == null) {
			GameObject userSelectionGameObject = GameObject.Find ("UserSelection");
			objectsAndListsScript = userSelectionGameObject.GetComponent (typeof(ObjectsAndLists)) as ObjectsAndLists;
		}
		
		if (!objectsAndListsScript.getGamePaused ()) {
			Vector3 movement = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			// The speed is a fixed step per frame: with a speed of 0.5, z goes from 10 to 10.5 in
			// one Update.
			movement.z += objectsAndListsScript.getUserPlaneSpeed ();
			
			transform.position = new Vector3 (movement.x, movement.y, movement.z);
		}
	}
}
