using UnityEngine;

/// <summary>
/// Survives scene loads and writes user properties to storage when the app is paused.
/// </summary>
public class SaveOnExit : MonoBehaviour {

	ReadandWriteUserProperties writeUserPropScript;
	
	
	/// <summary>
	/// Static, so the flag is shared by all instances and persists across scene loads for the whole
	/// app session.
	/// </summary>
	static bool created = false;
	
	// Use this for initialization
	void Start () {
			if (!created) {
				// this is the first instance - make it persist
				DontDestroyOnLoad (this.gameObject);
				created = true;
			} else {
				// this must be a duplicate from a scene reload - DESTROY!
				Destroy(this.gameObject);
			}	
		}

		// Update is called once per frame
		void Update () {	
		}
	
	/// <summary>
	/// Mobile platforms pause the app before it may be killed, so saving here keeps progress that
	/// would otherwise be lost.
	/// </summary>
	void OnApplicationPause(bool pause)
	{

				if (pause) {
			
						// Skipped on the first scene, where the reader/writer object may not be
						// ready yet.
						if (Application.loadedLevelName != "firstScene") {
								// Throws a NullReferenceException if no object with this exact
								// name exists in the loaded scene.
								GameObject o = GameObject.Find ("ReadandWriteFromXML");
								writeUserPropScript = o.GetComponent (typeof(ReadandWriteUserProperties)) as ReadandWriteUserProperties;
								writeUserPropScript.writeUserProperties ();
						}
				}
	}
}
