using UnityEngine;

public class CustomSplashScreen : MonoBehaviour {
	
	private Texture2D splashTexture;	// texture that will overlay the entire screen
	private Rect size;					// size of the overlay
	private float time = 0.7f;			// SplashScreen must be shown for $time second
	
	void Start()
	{
		// set the texture to full screen size

		if((float)Screen.width/Screen.height <= 1.5f){
			splashTexture = Resources.Load ("Texture/SplashScreen/girisEkrani4-3") as Texture2D;
		}else{
			splashTexture = Resources.Load ("Texture/SplashScreen/girisEkrani16-9") as Texture2D;
		}

		
		// Rect is taken once in Start, so a later resolution or orientation change is not
		// followed.
		size = new Rect(0,0,Screen.width,Screen.height);


	}
	
	void Update()
	{
		// count down the time
		if(time > 0.0f)
		{
			// Counts down from 0.7 seconds using frame time; once it reaches zero or below,
			// LoadLevel is called on every frame until the scene changes.
			time -= Time.deltaTime;		
		}
		else
		{
			// level's time is up, go to main menu
			Application.LoadLevel("planeSelectionScene");
		}
	}
	
	// overlay the SplashScreen texture
	void OnGUI()
	{
		GUI.DrawTexture(size, splashTexture, ScaleMode.StretchToFill);
	}
}
