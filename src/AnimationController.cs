using UnityEngine;

public class AnimationController : MonoBehaviour {
	
	public float animationSpeed;
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Applied every frame, so changes to animationSpeed take effect immediately; needs a clip
		// named "Take 001".
		animation["Take 001"].speed = animationSpeed;
	}
}
