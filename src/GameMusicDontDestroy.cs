using UnityEngine;

/// <summary>
/// Keeps one music object alive across scene loads; any copy found in a later scene destroys
/// itself.
/// </summary>
public class GameMusicDontDestroy : MonoBehaviour {
	
	static bool created = false;

	// Use this for initialization
	void Start () 
	{
		if (!created) 
		{
			DontDestroyOnLoad(gameObject);
			created = true;
		}
		else 
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Music is turned down to 0.08 while the loader scene is active and set to 0.3 elsewhere,
		// every frame.
		if (Application.loadedLevelName == "sceneLoader")
		{
			this.audio.volume = 0.08f;
		}
		
		else
		{
			this.audio.volume = 0.3f;			
		}
	}
}
