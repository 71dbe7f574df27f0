// Stand-in for the Unity engine (4.x): immediate-mode GUI. Each OnGUI pass records what is drawn (text, texture
// names, absolute rects) instead of drawing it; a button returns true in the pass where a tap that began inside it
// is released inside it. While a modal window is open only its own controls take input.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();

		// Width grows with the font size and the visible text length; rich-text tags take no room.
		public Vector2 CalcSize(GUIContent content)
		{
			float size = fontSize > 0 ? fontSize : 13;
			string text = Regex.Replace(content.text ?? "", "<[^>]*>", "");
			return new Vector2(size * 0.6f * text.Length + 4, size * 1.2f + 4);
		}
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	// One thing an OnGUI pass drew, with its rect on the screen.
	public class GUIItem
	{
		public string kind, text;
		public Rect rect;
		public float alpha = 1f;
		public override string ToString()
		{
			string what = kind == "texture" || kind == "image" ? text : "\"" + text + "\"";
			return string.Format("{0} {1} {2}{3}", kind, what, rect, alpha < 1f ? string.Format(" alpha {0:F2}", alpha) : "");
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		internal static List<GUIItem> items = new List<GUIItem>();
		internal static Vector2? pressAt, releaseAt;
		internal static bool modalOpen, modalDrawn;
		internal static MonoBehaviour current;
		static bool inModal;
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		static Vector2 offset;

		public static int depth { get { return current == null ? 0 : current.guiDepth; } set { if (current != null) current.guiDepth = value; } }

		internal static void BeginPass(Vector2? press, Vector2? release)
		{
			items = new List<GUIItem>();
			pressAt = press;
			releaseAt = release;
			modalOpen = modalDrawn;
			modalDrawn = false;
			offsets.Clear();
			offset = Vector2.zero;
		}

		static Rect Absolute(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
		static void Record(string kind, string text, Rect r) { items.Add(new GUIItem { kind = kind, text = text ?? "", rect = Absolute(r) }); }

		static bool Clicked(Rect r)
		{
			if (pressAt == null || releaseAt == null || (modalOpen && !inModal)) return false;
			Rect a = Absolute(r);
			if (!a.Contains(pressAt.Value) || !a.Contains(releaseAt.Value)) return false;
			pressAt = releaseAt = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Record("label", text, position); }

		public static bool Button(Rect position, string text) { Record("button", text, position); return Clicked(position); }
		// A button with no text is shown by its background texture.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Texture2D background = style == null ? null : style.normal.background;
			return Button(position, string.IsNullOrEmpty(text) && background != null ? "[" + background.name + "]" : text);
		}

		static string TextureName(Texture t) { return t == null ? "(none)" : t.name; }
		public static void DrawTexture(Rect position, Texture image) { Record("texture", TextureName(image), position); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }

		public static void BeginGroup(Rect position)
		{
			offsets.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}
		public static void EndGroup() { offset = offsets.Pop(); }

		static Rect DoWindow(int id, Rect clientRect, WindowFunction func, string text, bool modal)
		{
			Record("window", text, clientRect);
			bool wasInModal = inModal;
			inModal |= modal;
			modalDrawn |= modal;
			BeginGroup(clientRect);
			func(id);
			EndGroup();
			inModal = wasInModal;
			return clientRect;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return DoWindow(id, clientRect, func, text, false); }
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text) { return DoWindow(id, clientRect, func, text, true); }
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return DoWindow(id, clientRect, func, text, true); }
	}
}
