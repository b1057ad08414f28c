// Stand-in for the Unity engine: the scene, the frame loop, SendMessage, coroutines, Instantiate and the text log
// that takes the place of the screen. The host (example/ or a test) builds a scene and calls Step once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static string pendingLevel;
		static List<string> shownGui = new List<string>();
		/// <summary>Every event line so far.</summary>
		public static readonly List<string> log = new List<string>();
		/// <summary>The GUI lines of the last frame.</summary>
		public static List<string> gui = new List<string>();
		/// <summary>Lines also go to the console when set.</summary>
		public static bool echo;
		/// <summary>While set, Awake waits for Play(), so the host can fill fields first.</summary>
		public static bool building;
		public static int frame;
		public static float stepSeconds = 0.02f;
		public static bool quit;
		/// <summary>The host's input for the frame that has just begun.</summary>
		public static Action beforeFrame;

		/// <summary>Clears the scene, the log, time, input and the networking state.</summary>
		public static void Reset()
		{
			objects.Clear(); pendingAwake.Clear(); pendingDestroy.Clear(); pendingLevel = null;
			log.Clear(); gui = new List<string>(); shownGui = new List<string>();
			frame = 0; stepSeconds = 0.02f; quit = false; building = false; beforeFrame = null;
			Coroutines.all.Clear();
			Time.Reset(); Input.Reset(); Application.Reset(); GUI.Reset(); Screen.Reset();
			Network.Reset(); PlayerPrefs.Reset(); WWW.root = null; Physics.Reset(); QualitySettings.Reset(); RenderSettings.Reset(); Random.seed = 0;
		}

		public static void Log(string line)
		{
			string l = "[" + frame + "] " + line;
			log.Add(l);
			if (echo) Console.WriteLine(l);
		}

		public static List<GameObject> Objects() { return objects.FindAll(o => !o.destroyed); }
		internal static List<Object> FindAll(Type type)
		{
			List<Object> all = new List<Object>();
			foreach (GameObject go in Objects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) all.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) all.Add(c);
			}
			return all;
		}
		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			if (building) pendingAwake.Add(mb);
			else if (c.gameObject.activeInHierarchy) Awaken(mb);
		}
		static void Awaken(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Messages.Call(mb, "Awake", null, false);
			if (mb.enabled && !mb.destroyed) Messages.Call(mb, "OnEnable", null, false);
		}
		/// <summary>Ends building: runs the Awake that waited for the host.</summary>
		public static void Play()
		{
			building = false;
			foreach (MonoBehaviour mb in pendingAwake.ToArray()) if (mb.gameObject.activeInHierarchy && !mb.destroyed) Awaken(mb);
			pendingAwake.Clear();
		}
		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			foreach (Transform t in go.transform.Tree())
			{
				if (!t.gameObject.activeSelf) continue;
				foreach (Component c in t.gameObject.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || building) continue;
					if (nowActive) { if (!mb.awoken) Awaken(mb); else if (mb.enabled) Messages.Call(mb, "OnEnable", null, false); }
					else { Coroutines.StopAll(mb); if (mb.enabled) Messages.Call(mb, "OnDisable", null, false); }
				}
			}
		}
		internal static void EnableChanged(MonoBehaviour mb, bool value)
		{
			if (!mb.awoken) return;
			Messages.Call(mb, value ? "OnEnable" : "OnDisable", null, false);
		}

		internal static void Destroy(Object obj, float t)
		{
			if ((object)obj == null) return;
			pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				Log("Destroy " + go.name);
				foreach (Transform t in go.transform.Tree())
				{
					foreach (Component c in t.gameObject.components)
					{
						// Only OnDestroy is sent here; Unity first sends OnDisable to each enabled
						// behaviour of an active object it destroys.
						if (c is MonoBehaviour) { Coroutines.StopAll((MonoBehaviour)c); if (((MonoBehaviour)c).awoken) Messages.Call(c, "OnDestroy", null, false); }
						c.destroyed = true;
					}
					t.gameObject.destroyed = true;
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				objects.RemoveAll(o => o.destroyed);
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				// A Transform is skipped silently here; Unity refuses too, but logs an error that
				// tells the caller to destroy the game object instead.
				if (comp is Transform) return;
				Log("Destroy " + comp.name + " " + comp.GetType().Name);
				if (comp is MonoBehaviour) { Coroutines.StopAll((MonoBehaviour)comp); Messages.Call(comp, "OnDestroy", null, false); }
				comp.gameObject.components.Remove(comp);
			}
			obj.destroyed = true;
		}

		internal static void LoadLevel(string name)
		{
			pendingLevel = name;
		}

		static void ForEach(string message)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || !mb.enabled || mb.destroyed || !mb.awoken || !go.activeInHierarchy) continue;
					if (message == "OnGUI" && mb.started) { Messages.Call(mb, message, null, false); Messages.Guard(mb, "OnGUI", GUI.EndGUI); continue; }
					if (message != "Start") { if (mb.started) Messages.Call(mb, message, null, false); continue; }
					if (mb.started) continue;
					mb.started = true;
					object r = Messages.Call(mb, "Start", null, false);
					if (r is IEnumerator) Coroutines.Start(mb, (IEnumerator)r, "Start");
				}
			}
		}

		/// <summary>One frame, in Unity's order.</summary>
		public static void Step()
		{
			if (building) Play();
			frame++;
			Time.Advance(stepSeconds);
			if (beforeFrame != null) beforeFrame();
			Input.BeginFrame();
			ForEach("Start");
			// FixedUpdate runs exactly once per Step here, just before Physics.Step; Unity runs it
			// on its fixed timestep, so a frame may see it zero, one or several times.
			ForEach("FixedUpdate");
			Physics.Step();
			ForEach("Update");
			Coroutines.Resume();
			ForEach("LateUpdate");
			GUI.BeginFrame();
			// OnGUI is called once per frame here; Unity calls it once for each GUI event, so
			// usually several times in a frame.
			ForEach("OnGUI");
			GUI.EndFrame();
			if (!GUI.lines.SequenceEqual(shownGui))
			{
				shownGui = GUI.lines;
				if (echo) { Console.WriteLine("[" + frame + "] screen:"); foreach (string l in shownGui) Console.WriteLine("    " + l); }
			}
			gui = GUI.lines;
			foreach (KeyValuePair<Object, float> d in pendingDestroy.ToArray())
				if (d.Value <= Time.time) { pendingDestroy.Remove(d); DestroyNow(d.Key); }
			if (pendingLevel != null)
			{
				string level = pendingLevel; pendingLevel = null;
				foreach (GameObject go in objects.ToArray())
					if (!go.destroyed && go.transform.parent == null && !go.keep) DestroyNow(go);
				Application.loadedLevelName = level;
				Time.timeSinceLevelLoad = 0f;
				// No scene content is loaded here: changing level only destroys the root objects
				// not kept, and OnLevelWasLoaded gets 0, where Unity passes the build index of the
				// loaded level.
				foreach (GameObject go in Objects()) Messages.Send(go, "OnLevelWasLoaded", 0, true, SendMessageOptions.DontRequireReceiver, true);
			}
		}
	}

	public static class Messages
	{
		static readonly Dictionary<string, MethodInfo[]> cache = new Dictionary<string, MethodInfo[]>();
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static MethodInfo[] Methods(Type t, string name)
		{
			string key = t.FullName + ":" + name;
			MethodInfo[] ms;
			if (cache.TryGetValue(key, out ms)) return ms;
			List<MethodInfo> found = new List<MethodInfo>();
			for (Type b = t; b != null && b != typeof(MonoBehaviour); b = b.BaseType)
				foreach (MethodInfo m in b.GetMethods(Flags | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !found.Exists(f => f.GetBaseDefinition() == m.GetBaseDefinition())) found.Add(m);
			ms = found.ToArray();
			cache[key] = ms;
			return ms;
		}
		internal static bool Has(Component c, string name) { return c is MonoBehaviour && Methods(c.GetType(), name).Length > 0; }

		/// <summary>Calls a method of a behaviour by name; an exception is logged and the frame goes on.</summary>
		internal static object Call(Component c, string name, object arg, bool hasArg)
		{
			MethodInfo[] ms = Methods(c.GetType(), name);
			if (ms.Length == 0) return null;
			MethodInfo m = Array.Find(ms, x => x.GetParameters().Length == (hasArg ? 1 : 0)) ?? ms[0];
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new object[] { Convert(arg, ps[0].ParameterType) };
			try { return m.Invoke(c, args); }
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException ?? e;
				Engine.Log("Exception in " + c.GetType().Name + "." + name + " on " + c.name + ": " + inner.GetType().Name + ": " + inner.Message);
				return null;
			}
		}
		/// <summary>Runs engine work on a script's behalf; an exception from the script is logged as Call does.</summary>
		internal static void Guard(Component c, string name, Action work)
		{
			try { work(); }
			catch (Exception e) { Engine.Log("Exception in " + c.GetType().Name + "." + name + " on " + c.name + ": " + e.GetType().Name + ": " + e.Message); }
		}
		static object Convert(object arg, Type t)
		{
			if (arg == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(arg)) return arg;
			if (arg is IConvertible && (t.IsPrimitive || t == typeof(string))) return System.Convert.ChangeType(arg, t, System.Globalization.CultureInfo.InvariantCulture);
			return t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		internal static void Send(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options) { Send(go, name, arg, hasArg, options, false); }
		internal static void Send(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options, bool quiet)
		{
			if (go == null) return;
			List<string> receivers = new List<string>();
			if (go.activeInHierarchy)
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed || !Has(mb, name)) continue;
					receivers.Add(mb.GetType().Name);
					object r = Call(mb, name, arg, hasArg);
					if (r is IEnumerator) Coroutines.Start(mb, (IEnumerator)r, name);
				}
			if (quiet) return;
			// Each SendMessage is logged here with its receivers; Unity logs nothing for a message
			// that finds a receiver.
			string what = "SendMessage " + name + (hasArg ? "(" + arg + ")" : "") + " to " + go.name;
			if (receivers.Count > 0) Engine.Log(what + " -> " + string.Join(", ", receivers));
			else if (options == SendMessageOptions.RequireReceiver) Engine.Log("Error: " + what + " has no receiver!");
			else Engine.Log(what + ": no receiver");
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal string method;
		internal object wait;
		internal double until;
		internal int yieldFrame;
		internal bool done;
	}

	internal static class Coroutines
	{
		internal static readonly List<Coroutine> all = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine co = new Coroutine { owner = owner, method = method };
			co.stack.Push(routine);
			if (!owner.gameObject.activeInHierarchy) { Engine.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"); co.done = true; return co; }
			all.Add(co);
			Advance(co);
			return co;
		}
		static void Advance(Coroutine co)
		{
			while (co.stack.Count > 0 && !co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Engine.Log("Exception in coroutine " + co.owner.GetType().Name + "." + (co.method ?? "?") + " on " + co.owner.name + ": " + e.GetType().Name + ": " + e.Message);
					co.done = true; break;
				}
				if (co.done) break;
				if (!more) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				co.wait = y;
				co.yieldFrame = Engine.frame;
				if (y is WaitForSeconds) co.until = Time.clock + ((WaitForSeconds)y).seconds;
				return;
			}
			co.done = true;
		}
		static bool Ready(Coroutine co)
		{
			if (co.yieldFrame >= Engine.frame) return false;
			object w = co.wait;
			if (w is WaitForSeconds) return Time.clock >= co.until - Time.deltaTime * 0.01; // a hundredth of a step absorbs the rounding of float seconds at any time scale
			if (w is WWW) return ((WWW)w).isDone;
			if (w is Coroutine) return ((Coroutine)w).done;
			return true;
		}
		internal static void Resume()
		{
			foreach (Coroutine co in all.ToArray())
			{
				if (co.done || co.owner.destroyed) { co.done = true; continue; }
				if (Ready(co)) Advance(co);
			}
			all.RemoveAll(c => c.done);
		}
		internal static void StopAll(MonoBehaviour owner) { foreach (Coroutine co in all) if (co.owner == owner) co.done = true; }
	}

	/// <summary>Instantiate: copies an object with its children and components; references into the copied tree point at the copy.</summary>
	internal static class Cloner
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, bool place)
		{
			if ((object)original == null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (src == null)
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				CopyFields(original, copy, new Dictionary<object, object>());
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<Component> made = new List<Component>();
			GameObject clone = CloneTree(src, null, map, made);
			foreach (Component c in made)
			{
				Component from = null;
				foreach (KeyValuePair<object, object> kv in map) if (kv.Value == c) { from = (Component)kv.Key; break; }
				CopyFields(from, c, map);
			}
			clone.name = src.name + "(Clone)";
			if (place) { clone.transform.position = position.Value; clone.transform.rotation = rotation.Value; }
			else { clone.transform.position = src.transform.position; clone.transform.rotation = src.transform.rotation; }
			// Instantiate is logged here; Unity writes no log line for it.
			Engine.Log("Instantiate " + clone.name + " at " + clone.transform.position);
			foreach (Component c in made) Engine.Added(c);
			return original is GameObject ? clone : (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<Component> made)
		{
			GameObject go = new GameObject(src.name, true);
			go.tag = src.tag; go.layer = src.layer; go.activeSelfField = src.activeSelfField;
			map[src] = go;
			map[src.transform] = go.transform;
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = go;
				go.components.Add(n);
				map[c] = n;
				made.Add(n);
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, go.transform, map, made);
			return go;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			bool engine = from.GetType().Assembly == typeof(Object).Assembly;
			for (Type t = from.GetType(); t != null && t != typeof(Object) && t != typeof(Component); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(Flags))
				{
					if (f.IsNotSerialized || f.IsInitOnly || f.IsLiteral) continue;
					if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					f.SetValue(to, Remap(f.GetValue(from), map, engineType));
				}
			}
		}

		static object Remap(object v, Dictionary<object, object> map, bool engineType)
		{
			if (v == null) return null;
			object m;
			if (v is Object && map.TryGetValue(v, out m)) return m;
			if (v is Material && engineType) return v;
			if (v is Array && v.GetType().GetElementType().IsClass && !engineType)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e != null && map.TryGetValue(e, out m)) a.SetValue(m, i); }
				return a;
			}
			if (v is Array && !engineType) return ((Array)v).Clone();
			if (v is IList && v.GetType().IsGenericType && !engineType)
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) l.Add(e != null && map.TryGetValue(e, out m) ? m : e);
				return l;
			}
			// An instance of a plain class in a field is returned as is, so the original and the
			// clone share it; Unity's Instantiate gives the clone its own copy of a serializable
			// class instance.
			return v;
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { internal readonly Type type; public RequireComponent(Type t) { type = t; } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
}
