// Stand-in for the Unity engine: GUI, GUILayout, GUISkin and GUIStyle. The screen is a text log: each call is a line
// with its text or texture and its rect. A click the host queues hits the first button whose rect holds the point
// (window-relative inside a window, shifted by a scroll view) or whose label matches, and is then used up.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class Font : Object { }
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}
	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public Font font;
		public bool wordWrap, richText = true, stretchWidth, stretchHeight;
		public float fixedWidth, fixedHeight;
		public Vector2 contentOffset;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState(),
			onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
		public GUIStyle() { }
		/// <summary>
		/// Only the name, font, size, word wrap, fixed size and normal state are taken, and normal
		/// is shared with the other style, not copied; Unity's copy constructor copies all settings
		/// of the other style.
		/// </summary>
		public GUIStyle(GUIStyle other)
		{
			name = other.name; fontSize = other.fontSize; font = other.font;
			wordWrap = other.wordWrap; fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; normal = other.normal;
		}
		public static GUIStyle none { get { return new GUIStyle { name = "none" }; } }
		public static implicit operator GUIStyle(string name) { return GUI.skin.GetStyle(name); }
	}
	public class GUISkin : ScriptableObject
	{
		public Font font;
		public GUIStyle box = new GUIStyle { name = "box" }, label = new GUIStyle { name = "label" }, button = new GUIStyle { name = "button" },
			toggle = new GUIStyle { name = "toggle" }, window = new GUIStyle { name = "window" }, textField = new GUIStyle { name = "textfield" },
			textArea = new GUIStyle { name = "textarea" }, horizontalSlider = new GUIStyle { name = "horizontalslider" },
			horizontalSliderThumb = new GUIStyle { name = "horizontalsliderthumb" }, verticalSlider = new GUIStyle { name = "verticalslider" },
			verticalSliderThumb = new GUIStyle { name = "verticalsliderthumb" }, horizontalScrollbar = new GUIStyle { name = "horizontalscrollbar" },
			verticalScrollbar = new GUIStyle { name = "verticalscrollbar" }, scrollView = new GUIStyle { name = "scrollview" };
		public GUIStyle[] customStyles = { new GUIStyle() }; // a new skin asset comes with one blank custom style
		IEnumerable<GUIStyle> Styles()
		{
			foreach (GUIStyle s in new[] { box, label, button, toggle, window, textField, textArea, horizontalSlider, horizontalSliderThumb,
				verticalSlider, verticalSliderThumb, horizontalScrollbar, verticalScrollbar, scrollView }) yield return s;
			if (customStyles != null) foreach (GUIStyle s in customStyles) if (s != null) yield return s;
		}
		public GUIStyle FindStyle(string styleName)
		{
			foreach (GUIStyle s in Styles()) if (string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
			return null;
		}
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle s = FindStyle(styleName);
			if (s == null)
			{
				if (GUI.missingStyles.Add(name + "/" + styleName)) Engine.Log("Unable to find style '" + styleName + "' in skin '" + name + "'");
				s = new GUIStyle { name = styleName };
			}
			return s;
		}
	}
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}
	public class GUIContent
	{
		public string text = "", tooltip = "";
		public Texture image;
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public static GUIContent none { get { return new GUIContent(); } }
		public override string ToString() { return image != null ? image.name : text; }
	}
	public sealed class GUILayoutOption { }

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		static GUISkin defaultSkin = new GUISkin { name = "default" };
		static GUISkin current;
		public static GUISkin skin { get { return current ?? defaultSkin; } set { current = value; } }
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static bool enabled = true, changed;
		public static int depth;
		public static string tooltip = "";
		internal static List<string> lines = new List<string>();
		internal static readonly HashSet<string> missingStyles = new HashSet<string>();
		static readonly Stack<Vector2> origins = new Stack<Vector2>();
		static Vector2 origin;
		/// <summary>A click queued by the host for this frame: a point in GUI space, or a label.</summary>
		public static Vector2? clickPoint;
		public static string clickLabel;
		/// <summary>How many buttons carrying clickLabel the click passes over before it hits one.</summary>
		public static int clickSkip;
		/// <summary>Set when the queued click has hit a button.</summary>
		public static bool clickUsed;

		internal static void Reset()
		{
			current = null; missingStyles.Clear(); color = backgroundColor = contentColor = Color.white; enabled = true; depth = 0;
			lines = new List<string>(); clickPoint = null; clickLabel = null; clickUsed = false; clickSkip = 0;
		}
		internal static void BeginFrame() { lines = new List<string>(); origins.Clear(); windows.Clear(); origin = Vector2.zero; current = null; }
		internal static void EndFrame()
		{
			if ((clickPoint != null || clickLabel != null) && !clickUsed)
				Engine.Log("click " + (clickLabel ?? clickPoint.ToString()) + " hit no button");
			clickPoint = null; clickLabel = null; clickUsed = false; clickSkip = 0;
		}
		static string R(Rect r)
		{
			return string.Format(CultureInfo.InvariantCulture, "[{0:0.#},{1:0.#} {2:0.#}x{3:0.#}]", r.x + origin.x, r.y + origin.y, r.width, r.height);
		}
		internal static void Line(string kind, object content, Rect r) { lines.Add(kind + " \"" + content + "\" " + R(r)); }
		internal static bool Hit(string label, Rect? r)
		{
			if (clickUsed || !enabled) return false;
			bool hit = clickLabel != null ? clickLabel == label && clickSkip-- <= 0
				: clickPoint != null && r != null && new Rect(r.Value.x + origin.x, r.Value.y + origin.y, r.Value.width, r.Value.height).Contains(clickPoint.Value);
			if (!hit) return false;
			clickUsed = true;
			Engine.Log("click hits button \"" + label + "\"");
			return true;
		}

		public static void Label(Rect r, string text) { Line("Label", text, r); }
		/// <summary>
		/// The style argument is ignored here, as in each overload that takes one; Unity draws the
		/// control with it.
		/// </summary>
		public static void Label(Rect r, string text, GUIStyle style) { Line("Label", text, r); }
		public static void Label(Rect r, Texture image) { Line("Label", Name(image), r); }
		public static void Label(Rect r, Texture image, GUIStyle style) { Line("Label", Name(image), r); }
		public static void Label(Rect r, GUIContent content) { Line("Label", content, r); }
		public static void Label(Rect r, GUIContent content, GUIStyle style) { Line("Label", content, r); }
		public static void Box(Rect r, string text) { Line("Box", text, r); }
		public static void Box(Rect r, string text, GUIStyle style) { Line("Box", text, r); }
		public static void Box(Rect r, Texture image) { Line("Box", Name(image), r); }
		public static void Box(Rect r, Texture image, GUIStyle style) { Line("Box", Name(image), r); }
		public static void Box(Rect r, GUIContent content) { Line("Box", content, r); }
		public static bool Button(Rect r, string text) { Line("Button", text, r); return Hit(text, r); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, text); }
		public static bool Button(Rect r, Texture image) { return Button(r, Name(image)); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, Name(image)); }
		public static bool Button(Rect r, GUIContent content) { return Button(r, content.ToString()); }
		public static bool Button(Rect r, GUIContent content, GUIStyle style) { return Button(r, content.ToString()); }
		public static bool Toggle(Rect r, bool value, string text) { Line("Toggle " + value, text, r); return Hit(text, r) ? !value : value; }
		public static void DrawTexture(Rect r, Texture image) { Line("DrawTexture", Name(image), r); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { Line("DrawTexture", Name(image), r); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) { Line("DrawTexture", Name(image), r); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect) { Line("DrawTexture", Name(image), r); }
		public static void DrawTextureWithTexCoords(Rect r, Texture image, Rect texCoords) { Line("DrawTexture", Name(image), r); }
		static string Name(Texture t) { return (object)t == null ? "" : t.name; }

		public static string TextField(Rect r, string text) { return TextArea(r, text, -1); }
		public static string TextField(Rect r, string text, int maxLength) { return TextArea(r, text, maxLength); }
		public static string TextArea(Rect r, string text) { return TextArea(r, text, -1); }
		public static string TextArea(Rect r, string text, int maxLength)
		{
			text = Input.Type(text ?? "");
			if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
			Line("TextArea", text, r);
			return text;
		}

		public static Rect Window(int id, Rect r, WindowFunction func, string title) { return DoWindow(id, r, func, title); }
		public static Rect Window(int id, Rect r, WindowFunction func, string title, GUIStyle style) { return DoWindow(id, r, func, title); }
		public static Rect Window(int id, Rect r, WindowFunction func, Texture image) { return DoWindow(id, r, func, Name(image)); }
		public static Rect Window(int id, Rect r, WindowFunction func, GUIContent content) { return DoWindow(id, r, func, content.ToString()); }
		static readonly List<KeyValuePair<Rect, WindowFunction>> windows = new List<KeyValuePair<Rect, WindowFunction>>();
		/// <summary>A window's function runs after the OnGUI that asked for it, as in Unity.</summary>
		internal static Rect DoWindow(int id, Rect r, WindowFunction func, string title)
		{
			Line("Window " + id, title, r);
			windows.Add(new KeyValuePair<Rect, WindowFunction>(r, x => func(id)));
			return r;
		}
		internal static void EndGUI()
		{
			while (windows.Count > 0)
			{
				KeyValuePair<Rect, WindowFunction> w = windows[0];
				windows.RemoveAt(0);
				origins.Push(origin);
				origin = new Vector2(origin.x + w.Key.x, origin.y + w.Key.y);
				try { w.Value(0); }
				finally { origin = origins.Pop(); }
			}
		}
		/// <summary>
		/// Does nothing here; Unity moves the window in front of the others.
		/// </summary>
		public static void BringWindowToFront(int id) { }
		/// <summary>
		/// The view rect is ignored and the scroll position comes back unchanged, as nothing
		/// scrolls here; Unity returns the position after the user's scrolling.
		/// </summary>
		public static Vector2 BeginScrollView(Rect r, Vector2 scroll, Rect view)
		{
			Line("ScrollView", scroll, r);
			origins.Push(origin);
			origin = new Vector2(origin.x + r.x - scroll.x, origin.y + r.y - scroll.y);
			return scroll;
		}
		public static void EndScrollView() { if (origins.Count > 0) origin = origins.Pop(); }
	}

	/// <summary>Layout calls: lines without rects; buttons are hit by label.</summary>
	public static class GUILayout
	{
		/// <summary>
		/// The window rect comes back as given; Unity's GUILayout.Window can resize it to fit its
		/// contents.
		/// </summary>
		public static Rect Window(int id, Rect r, GUI.WindowFunction func, string title, params GUILayoutOption[] options) { return GUI.DoWindow(id, r, func, title); }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.lines.Add("Label \"" + text + "\""); }
		public static void Label(Texture image, params GUILayoutOption[] options) { GUI.lines.Add("Label \"" + image.name + "\""); }
		public static bool Button(string text, params GUILayoutOption[] options) { GUI.lines.Add("Button \"" + text + "\""); return GUI.Hit(text, null); }
		public static bool Button(Texture image, params GUILayoutOption[] options) { return Button(image.name); }
		public static void Box(string text, params GUILayoutOption[] options) { GUI.lines.Add("Box \"" + text + "\""); }
		public static string TextField(string text, params GUILayoutOption[] options) { text = Input.Type(text ?? ""); GUI.lines.Add("TextField \"" + text + "\""); return text; }
		/// <summary>
		/// Spacing, horizontal groups and width or height options have no effect here; Unity uses
		/// them to place the controls that follow, which in this stub get no rect.
		/// </summary>
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
	}
}
