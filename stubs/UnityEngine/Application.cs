// Stand-in for the Unity engine (4.x): Application, Screen, Time, Input, Resources and Debug.
// Input, the screen and the data folder are set by the start program through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer, Android, WP8Player, BB10Player }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static string persistentDataPath { get; internal set; }
		/// <summary>
		/// This stub always reports Android, while Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate = -1;

		public static void LoadLevel(string name) { Engine.QueueLevel(name, false); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.QueueLevel(name, false); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Engine.QueueLevel(name, true); }
		public static void Quit() { Engine.quitRequested = true; }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static float dpi { get; internal set; }
	}

	public static class Time
	{
		internal const float frameStep = 1f / 30f;
		public static float timeScale = 1f;
		/// <summary>
		/// Every frame lasts a fixed 1/30 s times timeScale here; Unity measures the real time
		/// between frames.
		/// </summary>
		public static float deltaTime { get { return frameStep * timeScale; } }
		public static float time { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public enum KeyCode { Escape, Menu }

	public class Gyroscope
	{
		/// <summary>
		/// Both rates always stay zero in this stub; Unity reads the device gyroscope.
		/// </summary>
		public Vector3 rotationRate { get { return Vector3.zero; } }
		public Vector3 rotationRateUnbiased { get { return Vector3.zero; } }
	}

	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>();

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }
		public static Vector3 acceleration { get; internal set; }
		public static Gyroscope gyro { get; } = new Gyroscope();
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
		// There are no keys here: the axes rest at zero.
		public static float GetAxis(string axisName) { return 0f; }
	}

	// Text assets are the files under Resources (.xml); art is a blank placeholder whose extension gives its type;
	// prefabs are those the start program registered. A path that holds nothing gives null.
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			Object asset;
			if (registered.TryGetValue(path, out asset) || loaded.TryGetValue(path, out asset)) return asset;
			string dir = Path.Combine(folder, Path.GetDirectoryName(path));
			if (path.Length == 0 || !Directory.Exists(dir)) return null;
			foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
			{
				if (Path.GetFileNameWithoutExtension(file) != Path.GetFileName(path)) continue;
				switch (Path.GetExtension(file))
				{
					case ".xml": asset = new TextAsset(File.ReadAllText(file).TrimStart('\uFEFF')); break;
					case ".png": asset = new Texture2D(); break;
					case ".ttf": asset = new Font(); break;
					case ".wav": asset = new AudioClip(); break;
					case ".mat": asset = new Material(); break;
					default: continue;
				}
				asset.name = Path.GetFileName(path);
				loaded[path] = asset;
				return asset;
			}
			return null;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Load(path);
			return asset != null && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			if (assetToUnload == null) return;
			foreach (KeyValuePair<string, Object> pair in loaded)
				if (ReferenceEquals(pair.Value, assetToUnload)) { loaded.Remove(pair.Key); return; }
		}

		/// <summary>
		/// Nothing is unloaded here and the operation is already done; Unity frees assets nothing
		/// references.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
		internal static void Clear() { registered.Clear(); loaded.Clear(); }
	}

	public static class Debug
	{
		public static Action<string> logHandler = Console.WriteLine;
		public static void Log(object message) { logHandler(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// This stub writes errors exactly like plain logs; Unity marks them as errors.
		/// </summary>
		public static void LogError(object message) { Log(message); }
		public static void LogException(Exception exception) { Log(exception.ToString()); }
	}
}
