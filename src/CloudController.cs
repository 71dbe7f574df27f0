using UnityEngine;

/// <summary>
/// Removes a cloud once it is more than 20 units behind the player's plane on z.
/// </summary>
public class CloudController : MonoBehaviour 
{
	GameObject userPlaneGO;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The tag is searched every frame, so a respawned plane is picked up without keeping a
		// reference.
		userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
		if (userPlaneGO != null)
		{
			if (transform.position.z < (userPlaneGO.transform.position.z - 20))
			{
				Destroy(gameObject);
			}
		}
	}
}
