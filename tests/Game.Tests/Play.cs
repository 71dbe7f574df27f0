using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

	protected static GamePlayController Controller { get { return Find<GamePlayController>("GamePlay"); } }
	protected static GamePlayProperties Round { get { return Find<GamePlayProperties>("GamePlayProperties"); } }
	protected static Buttons Buttons { get { return Find<Buttons>("ButtonAndLabel"); } }

	protected static EnemySpawnController Spawner { get { return Find<EnemySpawnController>("EnemySpawner"); } }

	// No spawner and no enemies: only what a test puts in.
	protected static void Calm() {
		Spawner.enabled = false;
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("EnemyPlane"))
			UnityEngine.Object.Destroy(enemy);
		GameHost.Frames(1);
	}

	// An enemy of the given type set up by the spawner's own code, placed ahead of the plane.
	protected static EnemyPlaneController Spawn(int type, float x, float ahead) {
		typeof(EnemySpawnController).GetMethod("InstantiateEnemy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Spawner, new object[] { type, 0 });
		GameObject enemy = GameObject.FindGameObjectsWithTag("EnemyPlane").Last();
		enemy.transform.position = new Vector3(x, Plane.position.y, Plane.position.z + ahead);
		return enemy.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController;
	}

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
