using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the start program in a fresh data folder and drives it as a player would.
/// </summary>
public abstract class Play : IDisposable {

	protected readonly string data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

	protected void Start() {
		GameHost.Boot(1136, 640, data, 1);
		GameHost.Frames(3);
	}

	// PLAY with the owned plane: the round runs in gamePlayScene over sceneLoader.
	protected void StartRound() {
		Start();
		TapOn("PLAY");
		GameHost.Frames(5);
	}

	protected static Transform Plane { get { return GameObject.FindGameObjectWithTag("UserPlane").transform; } }

	public void Dispose() {
		if (Directory.Exists(data))
			Directory.Delete(data, true);
	}

	protected static T Find<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent(typeof(T)) as T;
	}

	protected static ObjectsAndLists Lists { get { return Find<ObjectsAndLists>("UserSelection"); } }
	protected static UserSelections Selections { get { return Find<UserSelections>("UserSelection"); } }

	protected static GUIItem Item(string text) {
		return Engine.lastGUI.FirstOrDefault(i => i.text == text);
	}

	protected static bool Shows(string text) {
		return Engine.lastGUI.Any(i => i.text.Contains(text));
	}

	protected static void TapOn(string text) {
		Rect r = Item(text).rect;
		GameHost.Tap(r.x + r.width / 2, r.y + r.height / 2);
		GameHost.Frames(1);
	}
}
