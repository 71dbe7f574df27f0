/*
 * Runs the game without a device, driven by text commands. Boot restores the game's static fields
 * to a snapshot, resets Engine, registers prefabs and scenes, then starts firstScene. Command
 * splits a line into words and either feeds input through Engine and then advances frames, or
 * returns a text dump of the live objects or of what is on screen. Each touch step advances one
 * frame through Frames, so a tap takes two frames. A swipe over n frames takes n+2, unless a quit
 * stops the frames early.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: boots the engine stand-in at firstScene and carries out the typed commands
/// (frames, tap, swipe, hold, tilt, key, button, pause, resume, show, objects, quit).
/// </summary>
public static class GameHost {

	/// <summary>
	/// Maps each mutable static field to the value it had just after its class constructor ran. It
	/// is filled on the first ResetStatics and reused on every later Boot in the process.
	/// </summary>
	static Dictionary<FieldInfo, object> initialStatics;

	// The game's static fields go back to their first values, so a start in the same process begins afresh.
	static void ResetStatics() {
		// Only the first call takes the snapshot; later calls just write it back.
		if (initialStatics == null) {
			initialStatics = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(ObjectsAndLists).Assembly.GetTypes()) {
				// Static fields of an open generic type cannot be read, so such types are skipped.
				if (type.ContainsGenericParameters)
					continue;
				// Running the static constructor first means the snapshot holds initialised
				// values, not type defaults.
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				// DeclaredOnly reads each field only from the type that declares it. Consts and
				// readonly fields are left out because they cannot be written back with SetValue.
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsLiteral && !field.IsInitOnly)
						initialStatics[field] = field.GetValue(null);
			}
		}
		foreach (KeyValuePair<FieldInfo, object> pair in initialStatics)
			pair.Key.SetValue(null, pair.Value);
	}

	public static void Boot(int width, int height, string dataPath, int seed) {
		// Float parsing of commands and the printed positions then use '.' whatever the machine's
		// locale is.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Directory.CreateDirectory(dataPath);
		ResetStatics();
		Engine.Reset(width, height, 0f, Path.GetFullPath(dataPath), seed);
		Prefabs.Register();
		Scenes.Register();
		// The name must already be registered, which Scenes.Register just did.
		Engine.Start("firstScene");
	}

	public static void Frames(int count) {
		// Once quitRequested is set, the remaining frames are dropped.
		for (int i = 0; i < count && !Engine.quitRequested; i++)
			Engine.Frame();
	}

	// Positions are GUI pixels with the origin at the top left; touches are y-up as in Unity.
	static Vector2 TouchPoint(float x, float y) {
		// With a screen 640 high, GUI y 100 becomes touch y 540.
		return new Vector2(x, Screen.height - y);
	}

	static void Touch(Vector2 position, TouchPhase phase, Vector2 delta) {
		Engine.Touch(position, phase, delta);
		Frames(1);
	}

	public static void Tap(float x, float y) {
		Touch(TouchPoint(x, y), TouchPhase.Began, Vector2.zero);
		Touch(TouchPoint(x, y), TouchPhase.Ended, Vector2.zero);
	}

	public static void Hold(float x, float y, int frames) {
		Touch(TouchPoint(x, y), TouchPhase.Began, Vector2.zero);
		// Starting at 2 makes the whole touch last `frames` frames: hold 5 gives Began, three
		// Stationary, then Ended. With fewer than 2 frames it is still Began and Ended.
		for (int i = 2; i < frames; i++)
			Touch(TouchPoint(x, y), TouchPhase.Stationary, Vector2.zero);
		Touch(TouchPoint(x, y), TouchPhase.Ended, Vector2.zero);
	}

	public static void Swipe(float x1, float y1, float x2, float y2, int frames) {
		// Math.Max avoids dividing by zero. From (0,0) to (100,0) over 4 frames, step is 25: Moved
		// goes to 25, 50, 75 and 100, then Ended. With 0 or fewer frames no Moved steps are sent.
		Vector2 from = TouchPoint(x1, y1), to = TouchPoint(x2, y2), step = (to - from) / Math.Max(frames, 1);
		Touch(from, TouchPhase.Began, Vector2.zero);
		for (int i = 1; i <= frames; i++)
			Touch(from + step * i, TouchPhase.Moved, step);
		Touch(to, TouchPhase.Ended, Vector2.zero);
	}

	public static string Show() {
		StringBuilder text = new StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (GameObject go in Engine.LiveObjects()) {
			GUITexture image = go.GetComponent(typeof(GUITexture)) as GUITexture;
			if (image == null || !image.enabled)
				continue;
			Vector3 p = go.transform.position;
			Rect inset = image.pixelInset;
			// Turns the GUITexture's normalised y-up position plus pixel inset into a top-left
			// rect. On 1136x640 with position (0.5,0.5) and inset (-50,-25,100,50), x is
			// 568-50=518 and y is 640-(320-25+50)=295.
			Rect rect = new Rect(p.x * Screen.width + inset.x, Screen.height - (p.y * Screen.height + inset.y + inset.height), inset.width, inset.height);
			text.AppendLine(new GUIItem { kind = "image", text = image.texture == null ? "(none)" : image.texture.name, rect = rect, alpha = image.color.a }.ToString());
		}
		foreach (GUIItem item in Engine.lastGUI)
			text.AppendLine(item.ToString());
		return text.ToString();
	}

	public static string Objects() {
		StringBuilder text = new StringBuilder();
		foreach (GameObject go in Engine.LiveObjects())
			text.AppendLine(string.Format("{0} [{1}] {2}", go.name, go.tag, go.transform.position));
		return text.ToString();
	}

	static float ParseFloat(string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Carries out one typed command and returns what it prints.
	/// </summary>
	public static string Command(string line) {
		// A blank line returns "". A missing argument throws IndexOutOfRangeException, and a
		// malformed number throws FormatException.
		string[] word = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return "";
		switch (word[0]) {
		case "frames": Frames(int.Parse(word[1])); break;
		case "tap": Tap(ParseFloat(word[1]), ParseFloat(word[2])); break;
		case "swipe": Swipe(ParseFloat(word[1]), ParseFloat(word[2]), ParseFloat(word[3]), ParseFloat(word[4]), int.Parse(word[5])); break;
		case "hold": Hold(ParseFloat(word[1]), ParseFloat(word[2]), int.Parse(word[3])); break;
		// Only the x of the acceleration is set; y and z stay 0.
		case "tilt": Engine.Tilt(new Vector3(ParseFloat(word[1]), 0, 0)); break;
		// The key or button is pressed and then one frame runs, so scripts can see it through
		// GetKeyDown or GetButtonDown. Enum.Parse throws on a name KeyCode lacks.
		case "key": Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), word[1])); Frames(1); break;
		case "button": Engine.PressButton(word[1]); Frames(1); break;
		case "pause": Engine.ApplicationPause(true); break;
		case "resume": Engine.ApplicationPause(false); break;
		case "show": return Show();
		case "objects": return Objects();
		// Only the flag is set; Frames runs nothing after it, and the read loop in Program stops.
		case "quit": Engine.quitRequested = true; break;
		default: return "unknown command: " + word[0] + "\n";
		}
		return "";
	}
}
