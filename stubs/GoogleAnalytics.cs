// Stand-in for the analytics plug-in: there is no analytics service here; LogScreen logs the screen name.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {

	public static GoogleAnalytics instance;

	void Awake () {
		instance = this;
	}

	public void LogScreen(string title) {
		Debug.Log("Analytics screen: " + title);
	}
}
