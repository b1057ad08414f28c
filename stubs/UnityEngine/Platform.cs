// Stand-in for the Unity engine: Time, Input, Screen, Application, PlayerPrefs, Debug, Handheld, QualitySettings,
// RenderSettings. The host sets input, screen size, platform and the PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		public static float deltaTime, time, timeSinceLevelLoad, realtimeSinceStartup, unscaledDeltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get { return Engine.frame; } }
		/// <summary>time kept in double, so waits end on the right frame even when a frame's step is tiny beside time.</summary>
		internal static double clock;
		public static float timeScale
		{
			get { return scale; }
			set { if (scale != value) Engine.Log("timeScale " + value.ToString(CultureInfo.InvariantCulture)); scale = value; }
		}
		internal static void Reset() { scale = 1f; deltaTime = time = timeSinceLevelLoad = realtimeSinceStartup = unscaledDeltaTime = 0f; clock = 0; }
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * scale;
			// Here fixedDeltaTime follows each frame's scaled step, while in Unity it is a fixed
			// setting (0.02 s unless changed) that frames do not overwrite.
			fixedDeltaTime = deltaTime;
			time += deltaTime; timeSinceLevelLoad += deltaTime; realtimeSinceStartup += dt; clock += deltaTime;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId, tapCount;
		public Vector2 position;
		public float deltaTime;
		public TouchPhase phase;
	}
	public sealed class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
		public Vector3 rotationRate, gravity = new Vector3(0, -1, 0), userAcceleration;
		public Vector3 rotationRateUnbiased { get { return rotationRate; } }
	}
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, Menu, UpArrow, DownArrow, RightArrow, LeftArrow,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Mouse0, Mouse1, Mouse2, LeftShift, RightShift, LeftControl, RightControl
	}

	/// <summary>Input as the host sets it for the coming frame.</summary>
	public static class Input
	{
		public static readonly HashSet<string> held = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static HashSet<string> before = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static HashSet<string> down = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>(StringComparer.OrdinalIgnoreCase);
		public static readonly List<Touch> touchList = new List<Touch>();
		public static Vector3 mousePosition, acceleration;
		public static Gyroscope gyro = new Gyroscope();
		public static bool multiTouchEnabled = true;
		internal static void Reset()
		{
			held.Clear(); before.Clear(); down.Clear(); axes.Clear(); touchList.Clear();
			mousePosition = acceleration = Vector3.zero; gyro = new Gyroscope();
		}
		internal static void BeginFrame()
		{
			down = new HashSet<string>(held, StringComparer.OrdinalIgnoreCase); down.ExceptWith(before);
			before = new HashSet<string>(held, StringComparer.OrdinalIgnoreCase);
		}
		static string Name(KeyCode k) { return k.ToString(); }
		public static bool GetKey(KeyCode k) { return held.Contains(Name(k)); }
		public static bool GetKey(string k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(Name(k)); }
		public static bool GetKeyDown(string k) { return down.Contains(k); }
		/// <summary>
		/// A button counts as held when its name is in held, while Unity reads a button set up in
		/// the Input Manager and throws for a name that is not set up.
		/// </summary>
		public static bool GetButton(string b) { return held.Contains(b); }
		public static bool GetMouseButton(int b) { return held.Contains("Mouse" + b); }
		public static bool GetMouseButtonDown(int b) { return down.Contains("Mouse" + b); }
		/// <summary>
		/// An axis missing from axes gives 0 here, while Unity throws for an axis that is not set
		/// up.
		/// </summary>
		public static float GetAxis(string a) { float v; return axes.TryGetValue(a, out v) ? v : 0f; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Touch GetTouch(int i) { return touchList[i]; }
		/// <summary>Characters typed this frame; a text field adds them, a backspace removes one.</summary>
		public static string inputString = "";
		internal static string Type(string text)
		{
			foreach (char c in inputString) text = c == '\b' ? (text.Length > 0 ? text.Substring(0, text.Length - 1) : text) : text + c;
			return text;
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool lockCursor, fullScreen = true, showCursor = true;
		public static int sleepTimeout = -2;
		public static float dpi = 160f;
		internal static void Reset() { width = 1280; height = 720; lockCursor = false; sleepTimeout = -2; }
		public static void SetResolution(int w, int h, bool full)
		{
			width = w; height = h; fullScreen = full;
			Engine.Log("Screen.SetResolution " + w + "x" + h);
		}
	}
	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, WebGLPlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string loadedLevelName = "";
		public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		/// <summary>
		/// This stub gives the system temp folder, not a data folder of the app's own as in Unity.
		/// </summary>
		public static string persistentDataPath { get { return Path.GetTempPath(); } }
		internal static void Reset() { platform = RuntimePlatform.Android; loadedLevelName = ""; targetFrameRate = -1; }
		public static void LoadLevel(string name)
		{
			Engine.Log("LoadLevel " + name);
			Engine.LoadLevel(name);
		}
		/// <summary>
		/// This loads by the name "level N", not the scene at build index N as Unity does.
		/// </summary>
		public static void LoadLevel(int index) { LoadLevel("level " + index); }
		/// <summary>
		/// This only logs and nothing is loaded, unlike Unity.
		/// </summary>
		public static void LoadLevelAdditive(string name) { Engine.Log("LoadLevelAdditive " + name); }
		public static void LoadLevelAdditive(int index) { LoadLevelAdditive("level " + index); }
		public static void OpenURL(string url) { Engine.Log("OpenURL " + url); }
		/// <summary>
		/// This logs and sets Engine.quit instead of closing the player as Unity does.
		/// </summary>
		public static void Quit() { Engine.Log("Quit"); Engine.quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log("Debug.Log " + message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Engine.Log("Debug.LogWarning " + message); }
		public static void LogError(object message) { Engine.Log("Debug.LogError " + message); }
	}

	/// <summary>PlayerPrefs in a plain text file (key, type, value a line) whose path the host sets.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		public static string path
		{
			get { return file; }
			set { file = value; Load(); }
		}
		internal static void Reset() { values.Clear(); file = null; }
		static void Load()
		{
			values.Clear();
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				string v = string.Join("\t", p, 2, p.Length - 2);
				if (p[1] == "int") values[p[0]] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[1] == "float") values[p[0]] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[p[0]] = v.Replace("\\n", "\n");
			}
		}
		public static void Save()
		{
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				lines.Add(kv.Key + "\t" + type + "\t" + Format(kv.Value).Replace("\n", "\\n"));
			}
			File.WriteAllLines(file, lines);
		}
		static string Format(object v) { return v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture); }
		static void Set(string key, object value)
		{
			object old;
			if (values.TryGetValue(key, out old) && old.Equals(value)) return;
			values[key] = value;
			Engine.Log("PlayerPrefs " + key + " = " + Format(value));
			// Each change is written to the file at once, while Unity writes PlayerPrefs to disk
			// only on Save or when the application quits.
			Save();
		}
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : def; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float def) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : def; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : def; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (values.Remove(key)) { Engine.Log("PlayerPrefs delete " + key); Save(); } }
		/// <summary>All entries, for the host's closing print.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All() { return values; }
	}

	public static class SystemInfo
	{
		public static int processorCount = Environment.ProcessorCount;
		public static bool supportsGyroscope, supportsAccelerometer = true;
	}

	public static class Handheld
	{
		public static void StartActivityIndicator() { Engine.Log("Handheld.StartActivityIndicator"); }
		public static void StopActivityIndicator() { Engine.Log("Handheld.StopActivityIndicator"); }
	}

	public static class QualitySettings
	{
		public static readonly string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		static int level = 3;
		internal static void Reset() { level = 3; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			level = Mathf.Clamp(index, 0, names.Length - 1);
			Engine.Log("QualitySettings.SetQualityLevel " + level);
		}
	}

	public static class RenderSettings
	{
		/// <summary>The scene's skybox: a blank material, as the scenes are not written.</summary>
		public static Material skybox = new Material { name = "Skybox" };
		internal static void Reset() { skybox = new Material { name = "Skybox" }; }
	}
}
