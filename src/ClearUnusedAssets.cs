using UnityEngine;

public class ClearUnusedAssets : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Runs once when this object starts, freeing assets no longer referenced.
		Resources.UnloadUnusedAssets ();
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
