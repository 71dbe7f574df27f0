using UnityEngine;

public class AudioController : MonoBehaviour
{
	private ObjectsAndLists objectListsScript;
	// Use this for initialization
	void Start ()
	{
		GameObject settingsObject = GameObject.Find("UserSelection");
		// Needs a "UserSelection" object with ObjectsAndLists in the scene, or Update throws.
		objectListsScript = settingsObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
	}
	
	// Update is called once per frame
	void Update ()
	{
			// Audio plays only while the game is not paused, checked every frame.
			if(!objectListsScript.getGamePaused() ){
				audio.enabled = true;
			}
			else{
				audio.enabled = false;
			}
	}
}
