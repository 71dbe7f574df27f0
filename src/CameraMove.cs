/*
 * Moves the camera forward along z every unpaused frame and, at start, publishes a gameplay side
 * border derived from the visible width.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {

	private ObjectsAndLists objectsAndListsScript;

	// Use this for initialization
	void Start () {
		GameObject userSelection =  GameObject.Find("UserSelection");
		objectsAndListsScript = userSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		Vector2 size = CalculateScreenSizeInWorldCoords();
		// The border is half the near-plane view width times 120; a width of 0.5 world units gives
		// 30.
		objectsAndListsScript.setGamePlaySideBorder((size.x*120) / 2);
	}

	// Update is called once per frame
	void Update () {
		if(objectsAndListsScript == null){
			GameObject userSelection =  GameObject.Find("UserSelection");
			objectsAndListsScript = userSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		}
		if(!objectsAndListsScript.getGamePaused()){
			Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			// The step is 65 units per second plus the plane speed, which is added per frame
			// without deltaTime.
			pos.z += (65 * Time.deltaTime) + objectsAndListsScript.getUserPlaneSpeed();
			transform.position = new Vector3(pos.x, pos.y, pos.z);
		}
	}

	/// <summary>
	/// Measures the view at the near clip plane from three viewport corners, so the size depends on
	/// the main camera's near distance.
	/// </summary>
	Vector2 CalculateScreenSizeInWorldCoords(){
		Camera camera1 = Camera.main;
		Vector3 lowerLeft =  camera1.ViewportToWorldPoint(new Vector3(0, 0, camera1.nearClipPlane));
		Vector3 lowerRight =  camera1.ViewportToWorldPoint(new Vector3(1, 0, camera1.nearClipPlane));
		Vector3 upperRight =  camera1.ViewportToWorldPoint(new Vector3(1, 1, camera1.nearClipPlane));

		float width = (lowerRight - lowerLeft).magnitude;
		float height = (upperRight - lowerRight).magnitude;
		
		Vector2 size = new Vector2(width, height);
		return size;
	}
}
