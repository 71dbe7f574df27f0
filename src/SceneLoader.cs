/*
 * Shows a full-screen loading image while gamePlayScene loads additively. Once loading is done, it
 * unloads the image and removes its own object.
 */
using UnityEngine;
using System.Collections;

public class SceneLoader : MonoBehaviour
{	
	ObjectsAndLists objectsAndListsScript;
	AsyncOperation async;
	float sayi;
	Texture activeLoading;
	bool sceneLoad;
	string loadStatus;
	
	void Start () {
		GameObject userSelection = GameObject.Find("UserSelection");
		if (userSelection != null)
		{
			objectsAndListsScript = userSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
		}
		
		// Exact float comparison: only aspect ratios of exactly 1.5 or 1.6 pick the first two
		// images, and any other, such as 16:9, uses loading3.
		if(((float)Screen.width / Screen.height) == 1.5f)
		{
			activeLoading = Resources.Load("loading2") as Texture;
		}
		else if(((float)Screen.width / Screen.height) == 1.6f)
		{
			activeLoading = Resources.Load("loading1") as Texture;
		}
		else
			activeLoading = Resources.Load("loading3") as Texture;
	
		// StartCoroutine runs NewScene1 up to its first yield immediately, so async is assigned
		// before the first Update reads it.
		StartCoroutine("NewScene1");
		
	}
	
	void Update()
	{
		
		if (async.isDone)
		{
			sceneLoad = true;
			Resources.UnloadAsset(activeLoading);
			Resources.UnloadUnusedAssets();
			Destroy(gameObject);
		}
		
	}
	
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), activeLoading);
	}
	
	IEnumerator NewScene1()
	{
		async = Application.LoadLevelAdditiveAsync("gamePlayScene");
  		yield return async;
		
	}
	
	// Caution! Load screen texture, textures should be unload
	void OnDestroy()
	{
		Resources.UnloadAsset(activeLoading);
		Resources.UnloadUnusedAssets();
	}
}
