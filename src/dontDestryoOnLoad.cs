using UnityEngine;

/// <summary>
/// Keeps the first instance alive across scene loads and destroys any later copy.
/// </summary>
public class dontDestryoOnLoad : MonoBehaviour {
	
	
	/// <summary>
	/// Static flag, separate from the one in SaveOnExit.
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
	
	
}
