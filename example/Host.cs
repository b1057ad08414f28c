// The host's part, which Unity's player and its scenes would do: builds a scene around one script from a command
// line, fills the scene references that nothing set with blank placeholders, feeds input frame by frame and runs
// the frames of the stand-in engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Builds a scene from the command line, keeps the queued input, and moves that input into Input
/// frame by frame. The constructor works in a fixed order: it parses every option, adds the script,
/// creates the --object objects, applies the --set values, fills placeholders, and last applies the
/// --trigger, --off, --remote and --offscreen switches. Run then calls Step once per frame, and
/// FeedInput applies each frame's queued input before that frame runs.
/// </summary>
public class Host
{
	/// <summary>
	/// Every number is parsed and printed with the invariant culture, so "0.5" reads the same under
	/// any system locale.
	/// </summary>
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	/// <summary>
	/// Pairs of (frame, event text) from --at. FeedInput applies each pair whose frame equals
	/// Engine.frame, in command-line order, and it applies duplicates once each.
	/// </summary>
	readonly List<KeyValuePair<int, string>> events = new List<KeyValuePair<int, string>>();
	/// <summary>
	/// Maps a key name to the number of frames it stays held. FeedInput copies the names into
	/// Input.held, and Step counts them down after each frame. With "hold:space:3" applied at frame
	/// F, space is held in frames F, F+1 and F+2.
	/// </summary>
	readonly Dictionary<string, int> holds = new Dictionary<string, int>();
	/// <summary>
	/// Each touch is paired with the number of frames it has left. With a length of 2, it is Began
	/// in frame F, Stationary in F+1 and Ended in F+2, and Step removes it after that frame.
	/// </summary>
	readonly List<KeyValuePair<Touch, int>> touches = new List<KeyValuePair<Touch, int>>();
	/// <summary>
	/// The number of frames Run steps. Run stops sooner once Engine.quit is set.
	/// </summary>
	public int frames = 100;
	/// <summary>The object that carries the script, and the script itself.</summary>
	public GameObject main;
	/// <summary>
	/// Added after the option loop, so every --with component on main comes before it.
	/// </summary>
	public MonoBehaviour script;

	/// <summary>
	/// args[0] names the script, and every later option takes exactly one value. Engine.Reset comes
	/// first, so each Host starts from a fresh engine. building stays true until the first Step.
	/// </summary>
	public Host(string[] args, bool echo)
	{
		Engine.Reset();
		Engine.echo = echo;
		Engine.building = true;
		Type type = Find(args[0]);
		// Find accepts any Component, so this check rejects components that are not
		// MonoBehaviours.
		if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type)) throw new ArgumentException("no script named " + args[0]);
		main = new GameObject(args[0]);
		List<string> sets = new List<string>();
		List<string> objects = new List<string>();
		List<KeyValuePair<string, string>> named = new List<KeyValuePair<string, string>>();
		for (int i = 1; i < args.Length; i++)
		{
			string a = args[i];
			if (i + 1 >= args.Length) throw new ArgumentException(a + " needs a value");
			string v = args[++i];
			switch (a)
			{
				case "--frames": frames = int.Parse(v, Inv); break;
				case "--dt": Engine.stepSeconds = float.Parse(v, Inv); break;
				// "--screen 800x600" sets width 800 and height 600.
				case "--screen": string[] wh = v.Split('x'); Screen.width = int.Parse(wh[0], Inv); Screen.height = int.Parse(wh[1], Inv); break;
				// The platform name matches the RuntimePlatform enum without regard to case.
				case "--platform": Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), v, true); break;
				case "--level": Application.loadedLevelName = v; break;
				case "--seed": UnityEngine.Random.seed = int.Parse(v, Inv); break;
				case "--prefs":
					PlayerPrefs.path = v;
					// After the prefs file is switched, a file that already holds any Purchases
					// key is refused.
					foreach (string k in Purchases) if (PlayerPrefs.HasKey(k)) throw new ArgumentException("--prefs: " + v + " holds the purchase key " + k + ", which only a purchase sets");
					break;
				case "--pref": Pref(v); break;
				case "--www": WWW.root = v; break;
				case "--host":
					HostData hd = new HostData { comment = v };
					// "Room:3" gives the comment "Room" with 3 players. When the text after the
					// last colon is not an integer, or the only colon is at the start, the whole
					// value stays as the comment.
					int hc = v.LastIndexOf(':'), players;
					if (hc > 0 && int.TryParse(v.Substring(hc + 1), NumberStyles.Integer, Inv, out players)) { hd.comment = v.Substring(0, hc); hd.connectedPlayers = players; }
					MasterServer.hosts.Add(hd);
					break;
				// Components from --with are added in the order listed, before the script.
				case "--with": foreach (string c in v.Split(',')) main.AddComponent(Component(c)); break;
				case "--name":
					string[] nt = v.Split(':');
					main.name = nt[0];
					if (nt.Length > 1) main.tag = nt[1];
					break;
				case "--pos": main.transform.position = Vec(v); break;
				case "--rot": main.transform.eulerAngles = Vec(v); break;
				// Objects, switches and sets are only collected here. The steps after the loop
				// apply them, so their position on the command line does not matter.
				case "--object": objects.Add(v); break;
				case "--trigger": case "--off": case "--remote": case "--offscreen": named.Add(new KeyValuePair<string, string>(a, v)); break;
				case "--set": sets.Add(v); break;
				case "--at":
					int colon = v.IndexOf(':');
					if (colon < 0) throw new ArgumentException("--at F:EVENT");
					events.Add(new KeyValuePair<int, string>(int.Parse(v.Substring(0, colon), Inv), v.Substring(colon + 1)));
					break;
				default: throw new ArgumentException("unknown option " + a);
			}
		}
		script = (MonoBehaviour)main.AddComponent(type);
		// Scene objects exist before the --set values run, so "@NAME" values and OBJECT.FIELD
		// targets can find them.
		foreach (string o in objects) SceneObject(o);
		foreach (string s in sets)
		{
			int eq = s.IndexOf('=');
			if (eq < 0) throw new ArgumentException("--set FIELD=VALUE");
			string field = s.Substring(0, eq);
			Component target = script;
			// The last dot splits the name, so "Enemy.speed=3" targets the field speed on Enemy.
			// The target is the first component on that object that has a field with that name,
			// public or not.
			int dot = field.LastIndexOf('.');
			if (dot >= 0)
			{
				GameObject go = Named(field.Substring(0, dot));
				field = field.Substring(dot + 1);
				target = go.GetComponents<Component>().FirstOrDefault(c => c.GetType().GetField(field, Fields) != null);
				if (target == null) throw new ArgumentException("no field " + field + " on " + go.name);
			}
			FieldInfo f = target.GetType().GetField(field, Fields);
			if (f == null) throw new ArgumentException("no field " + field + " in " + target.GetType().Name);
			f.SetValue(target, Value(f.FieldType, s.Substring(eq + 1), f.Name));
		}
		// This runs after --set, so only fields that are still null or destroyed get placeholders.
		// It covers every object that Engine.Objects returns, including the --object ones.
		foreach (GameObject go in Engine.Objects())
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) Placeholders(mb);
		// The switches come last, so --off deactivates an object whose references are already
		// filled.
		foreach (KeyValuePair<string, string> n in named)
		{
			GameObject go = Named(n.Value);
			if (n.Key == "--trigger") foreach (Collider c in go.GetComponents<Collider>()) c.isTrigger = true;
			if (n.Key == "--remote") foreach (NetworkView nv in go.GetComponents<NetworkView>()) nv.isMine = false;
			if (n.Key == "--offscreen") foreach (Renderer r in go.GetComponents<Renderer>()) r.isVisible = false;
			if (n.Key == "--off") go.SetActive(false);
		}
	}

	/// <summary>
	/// Instance fields of any visibility can be set with --set, while Placeholders looks only at
	/// public fields.
	/// </summary>
	const BindingFlags Fields = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
	static GameObject Named(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no scene object " + name);
		return go;
	}

	/// <summary>
	/// Searches these assemblies in order and returns the first Component type whose simple name
	/// matches, ignoring namespaces. It returns null when nothing matches.
	/// </summary>
	public static Type Find(string name)
	{
		foreach (Assembly asm in new[] { typeof(Host).Assembly, typeof(Program).Assembly, typeof(pocetak).Assembly, typeof(Object).Assembly, typeof(Billing).Assembly })
		{
			Type t = asm.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
			if (t != null) return t;
		}
		return null;
	}
	static Type Component(string name)
	{
		Type t = Find(name);
		if (t == null) throw new ArgumentException("no component named " + name);
		return t;
	}

	/// <summary>
	/// Missing parts become zero: "1,2" gives (1,2,0) and "5" gives (5,0,0).
	/// </summary>
	static Vector3 Vec(string v)
	{
		float[] p = v.Split(',').Select(x => float.Parse(x, Inv)).ToArray();
		return new Vector3(p[0], p.Length > 1 ? p[1] : 0, p.Length > 2 ? p[2] : 0);
	}

	/// <summary>Keys that only a purchase writes: the start never sets them.</summary>
	static readonly string[] Purchases = { "jedan1", "dva1", "tri1", "cetiri1", "maleno", "srednje", "veliko" };

	/// <summary>
	/// The value is tried as an int, then as a float, then kept as a string: "3" goes to SetInt,
	/// "0.5" to SetFloat and "abc" to SetString.
	/// </summary>
	static void Pref(string v)
	{
		int eq = v.IndexOf('=');
		string key = v.Substring(0, eq), val = v.Substring(eq + 1);
		if (Purchases.Contains(key)) throw new ArgumentException("--pref: " + key + " is a purchase key, which only a purchase sets");
		int i; float f;
		if (int.TryParse(val, NumberStyles.Integer, Inv, out i)) PlayerPrefs.SetInt(key, i);
		else if (float.TryParse(val, NumberStyles.Float, Inv, out f)) PlayerPrefs.SetFloat(key, f);
		else PlayerPrefs.SetString(key, val);
	}

	// NAME[:TAG][@x,y,z][+C1,C2]
	static void SceneObject(string spec)
	{
		string comps = null, pos = null, tag = null;
		// The parts are cut off from the right in this order: '+', then '@', then ':'.
		// "Box:Crate@1,0,2+BoxCollider" gives the name Box, the tag Crate, the position (1,0,2)
		// and one BoxCollider.
		int plus = spec.IndexOf('+');
		if (plus >= 0) { comps = spec.Substring(plus + 1); spec = spec.Substring(0, plus); }
		int at = spec.IndexOf('@');
		if (at >= 0) { pos = spec.Substring(at + 1); spec = spec.Substring(0, at); }
		int colon = spec.IndexOf(':');
		if (colon >= 0) { tag = spec.Substring(colon + 1); spec = spec.Substring(0, colon); }
		GameObject go = new GameObject(spec);
		if (tag != null) go.tag = tag;
		if (pos != null) go.transform.position = Vec(pos);
		if (comps != null) foreach (string c in comps.Split(',')) go.AddComponent(Component(c));
	}

	/// <summary>A blank placeholder for a reference that nothing set: missing art, a prefab, an object.</summary>
	static object Placeholder(Type t, string name)
	{
		// A 64x64 texture named after the field.
		if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(64, 64) { name = name };
		if (t == typeof(GameObject)) return GameObject.Prefab(name);
		if (typeof(Component).IsAssignableFrom(t))
		{
			GameObject go = GameObject.Prefab(name);
			if (t == typeof(Transform)) return go.transform;
			// Abstract types and the base types Component, Behaviour and MonoBehaviour cannot be
			// added, so they return null, though a GameObject has still been made for them.
			Type c = t.IsAbstract || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) ? null : t;
			return c == null ? null : go.AddComponent(c);
		}
		if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract)
		{
			// Other Object types use a public parameterless constructor or else a non-public one.
			// Without either, the result is null.
			ConstructorInfo ctor = t.GetConstructor(Type.EmptyTypes) ?? t.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (ctor == null) return null;
			Object o = (Object)ctor.Invoke(null);
			o.name = name;
			return o;
		}
		return null;
	}

	static void Placeholders(MonoBehaviour mb)
	{
		// Only public instance fields that are not readonly are touched.
		foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.IsInitOnly) continue;
			object v = f.GetValue(mb);
			Type t = f.FieldType;
			if (typeof(Object).IsAssignableFrom(t))
			{
				// The "!(Object)v" test also catches Objects that are not null but compare as
				// false.
				if (v == null || (v is Object && !(Object)v)) f.SetValue(mb, Placeholder(t, f.Name));
			}
			else if (t.IsArray && v == null)
			{
				Type e = t.GetElementType();
				if (typeof(Object).IsAssignableFrom(e))
				{
					Array a = Array.CreateInstance(e, 8);
					for (int i = 0; i < 8; i++) a.SetValue(Placeholder(e, f.Name + i), i);
					f.SetValue(mb, a);
				}
				else if (e.IsValueType) f.SetValue(mb, Array.CreateInstance(e, 8));
			}
		}
	}

	/// <summary>A field value from the command line.</summary>
	static object Value(Type t, string v, string name)
	{
		if (t.IsArray)
		{
			Type e = t.GetElementType();
			string[] parts;
			int star = v.IndexOf('*');
			int n;
			// "4*2.5" for a float[] gives four copies of 2.5. A leading '*' is not a count, so
			// "*5" falls through to the comma split.
			if (star > 0 && int.TryParse(v.Substring(0, star), NumberStyles.Integer, Inv, out n)) parts = Enumerable.Repeat(v.Substring(star + 1), n).ToArray();
			else parts = v.Length == 0 ? new string[0] : (typeof(Object).IsAssignableFrom(e) && v.Contains('+') ? new[] { v } : v.Split(','));
			Array a = Array.CreateInstance(e, parts.Length);
			for (int i = 0; i < parts.Length; i++) a.SetValue(Value(e, parts[i], name + i), i);
			return a;
		}
		if (t == typeof(string)) return v;
		if (t == typeof(int)) return int.Parse(v, Inv);
		if (t == typeof(float)) return float.Parse(v, Inv);
		if (t == typeof(double)) return double.Parse(v, Inv);
		// Only "1" or "true", in any case, give true. Any other text gives false.
		if (t == typeof(bool)) return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase);
		if (t.IsEnum) return Enum.Parse(t, v, true);
		if (t == typeof(LayerMask)) return (LayerMask)int.Parse(v, Inv);
		if (t == typeof(Vector3)) return Vec(v);
		if (t == typeof(Vector2)) return (Vector2)Vec(v);
		// "1,0,0" gives opaque red, because alpha defaults to 1.
		if (t == typeof(Color)) { float[] c = v.Split(',').Select(x => float.Parse(x, Inv)).ToArray(); return new Color(c[0], c[1], c[2], c.Length > 3 ? c[3] : 1f); }
		if (typeof(Object).IsAssignableFrom(t))
		{
			if (v.StartsWith("@"))
			{
				GameObject go = Named(v.Substring(1));
				// Returns the named object, its Transform, or its first component of the field's
				// type, which GetComponent may return as null.
				return t == typeof(GameObject) ? (object)go : t == typeof(Transform) ? go.transform : go.GetComponent(t);
			}
			int plus = v.IndexOf('+');
			if (plus >= 0)
			{
				// [NAME[:TAG]]+C1,C2: a prefab carrying those components, whose own references get placeholders
				string[] nt = v.Substring(0, plus).Split(':');
				// An empty NAME takes the field's name, so "+Rigidbody" on a field called body
				// makes a prefab named body.
				GameObject go = GameObject.Prefab(nt[0].Length > 0 ? nt[0] : name);
				if (nt.Length > 1) go.tag = nt[1];
				foreach (string c in v.Substring(plus + 1).Split(',')) go.AddComponent(Component(c));
				foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) Placeholders(mb);
				return t == typeof(GameObject) ? (object)go : t == typeof(Transform) ? go.transform : go.GetComponent(t);
			}
			// The path is read from disk relative to the working directory. An image that
			// LoadImage cannot read throws.
			if (v.EndsWith(".png", StringComparison.OrdinalIgnoreCase) && typeof(Texture).IsAssignableFrom(t))
			{
				Texture2D tex = new Texture2D(2, 2);
				if (!tex.LoadImage(File.ReadAllBytes(v))) throw new ArgumentException("cannot read " + v);
				tex.name = System.IO.Path.GetFileName(v);
				return tex;
			}
			// Any other text becomes the name of a placeholder.
			return Placeholder(t, v);
		}
		throw new ArgumentException("cannot set a field of type " + t.Name);
	}

	/// <summary>
	/// The argument for SendMessage: "3" gives the int 3, "2.5" the float 2.5, and anything else
	/// stays a string.
	/// </summary>
	static object Arg(string v)
	{
		int i; float f;
		if (int.TryParse(v, NumberStyles.Integer, Inv, out i)) return i;
		if (float.TryParse(v, NumberStyles.Float, Inv, out f)) return f;
		return v;
	}

	void Apply(string e)
	{
		// The event is split only at its first colon, so the rest may contain colons.
		string[] p = e.Split(new[] { ':' }, 2);
		string kind = p[0], rest = p.Length > 1 ? p[1] : "";
		switch (kind)
		{
			case "click":
				string[] xy = rest.Split(',');
				float x, y;
				int hash = rest.LastIndexOf('#'), nth;
				// "120,40" clicks a point. "OK#2" clicks the second label OK, so clickSkip is 1.
				// Anything else, including "Yes, go", is a label.
				if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, Inv, out x) && float.TryParse(xy[1], NumberStyles.Float, Inv, out y)) GUI.clickPoint = new Vector2(x, y);
				else if (hash > 0 && int.TryParse(rest.Substring(hash + 1), NumberStyles.Integer, Inv, out nth)) { GUI.clickLabel = rest.Substring(0, hash); GUI.clickSkip = nth - 1; }
				else GUI.clickLabel = rest;
				break;
			case "key":
				// The key is held for this frame only. A single character is also typed into
				// inputString, which FeedInput cleared just before.
				holds[rest] = 1;
				if (rest.Length == 1) Input.inputString += rest;
				break;
			case "hold":
				int c = rest.LastIndexOf(':');
				// The last colon splits the count, so the key name may contain colons.
				holds[rest.Substring(0, c)] = int.Parse(rest.Substring(c + 1), Inv);
				break;
			case "mouse": Input.mousePosition = Vec(rest); break;
			case "touch":
				string[] t = rest.Split(':');
				Vector3 tp = Vec(t[0]);
				int taps = t.Length > 1 ? int.Parse(t[1], Inv) : 1, length = t.Length > 2 ? int.Parse(t[2], Inv) : 1;
				// "touch:100,200:2:5" puts a touch at (100,200) with 2 taps for 5 frames. The
				// fingerId is the number of touches queued at that moment.
				touches.Add(new KeyValuePair<Touch, int>(new Touch { fingerId = touches.Count, position = tp, tapCount = taps, phase = TouchPhase.Began }, length));
				break;
			case "accel": Input.acceleration = Vec(rest); break;
			case "axis":
				int eq = rest.IndexOf('=');
				// Nothing in this class resets the axis, so it keeps its value until another axis
				// event.
				Input.axes[rest.Substring(0, eq)] = float.Parse(rest.Substring(eq + 1), Inv);
				break;
			case "send":
				string[] s = rest.Split(new[] { ':' }, 3);
				GameObject go = GameObject.Find(s[0]);
				// A missing object is logged instead of thrown, so the run goes on.
				if (go == null) { Engine.Log("send: no object " + s[0]); break; }
				if (s.Length > 2) go.SendMessage(s[1], Arg(s[2])); else go.SendMessage(s[1]);
				break;
			default: throw new ArgumentException("unknown event " + e);
		}
	}

	/// <summary>Runs one frame with the input queued for it.</summary>
	public void Step()
	{
		// The first Step moves the engine from building to playing. FeedInput is handed to the
		// engine as beforeFrame on each Step.
		if (Engine.building) Engine.Play();
		Engine.beforeFrame = FeedInput;
		Engine.Step();
		// Counts held keys down after the frame. The keys are copied with ToList so the dictionary
		// can change during the loop.
		foreach (string k in holds.Keys.ToList()) if (--holds[k] <= 0) holds.Remove(k);
		// Walks backwards so that RemoveAt does not skip the next touch.
		for (int i = touches.Count - 1; i >= 0; i--)
		{
			Touch t = touches[i].Key;
			// An Ended touch has been seen for one frame and is dropped here.
			if (t.phase == TouchPhase.Ended) { touches.RemoveAt(i); continue; }
			int left = touches[i].Value - 1;
			t.phase = left <= 0 ? TouchPhase.Ended : TouchPhase.Stationary;
			touches[i] = new KeyValuePair<Touch, int>(t, left);
		}
	}

	/// <summary>
	/// The order matters: inputString is cleared before events run, and events run before holds and
	/// touches are copied, so input queued for a frame shows in that same frame.
	/// </summary>
	void FeedInput()
	{
		Input.inputString = "";
		foreach (KeyValuePair<int, string> e in events) if (e.Key == Engine.frame) Apply(e.Value);
		Input.held.Clear();
		foreach (string k in holds.Keys) Input.held.Add(k);
		Input.touchList.Clear();
		foreach (KeyValuePair<Touch, int> t in touches) Input.touchList.Add(t.Key);
	}

	public Host Run()
	{
		// Returns the host, so Print can follow Run in one expression.
		for (int i = 0; i < frames && !Engine.quit; i++) Step();
		return this;
	}

	/// <summary>
	/// Prints each object with its path and transform, then its renderers, lights, cameras and
	/// animations. It then prints the script's own public fields by name, leaving out those
	/// declared in the UnityEngine assembly, and last the PlayerPrefs keys in order.
	/// </summary>
	public void Print()
	{
		Console.WriteLine("== scene");
		foreach (GameObject go in Engine.Objects())
		{
			Console.WriteLine(string.Format(Inv, "{0} tag={1} active={2} pos={3} rot={4} scale={5}", Path(go.transform), go.tag,
				go.activeSelf ? "yes" : "no", go.transform.position, go.transform.eulerAngles, go.transform.localScale));
			foreach (Renderer r in go.GetComponents<Renderer>())
			{
				SkinnedMeshRenderer sk = r as SkinnedMeshRenderer;
				Console.WriteLine("  " + r.GetType().Name + ": " + string.Join("; ", r.sharedMaterials.Select(Show)) + (sk != null ? ", blend shape 0 " + Show(sk.GetBlendShapeWeight(0)) : ""));
			}
			foreach (Light l in go.GetComponents<Light>()) Console.WriteLine("  Light: intensity " + Show(l.intensity));
			foreach (Camera c in go.GetComponents<Camera>()) Console.WriteLine("  Camera: fieldOfView " + Show(c.fieldOfView) + ", rect " + c.rect);
			foreach (Animation an in go.GetComponents<Animation>())
				Console.WriteLine("  Animation: " + string.Join(", ", an.Cast<AnimationState>().Select(st => st.name + " speed " + Show(st.speed))));
		}
		Console.WriteLine("== " + script.GetType().Name + " fields");
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType.Assembly != typeof(Object).Assembly).OrderBy(f => f.Name))
			Console.WriteLine(f.Name + " = " + Show(f.GetValue(script)));
		Console.WriteLine("== PlayerPrefs");
		foreach (KeyValuePair<string, object> kv in PlayerPrefs.All().OrderBy(kv => kv.Key))
			Console.WriteLine(kv.Key + " = " + Convert.ToString(kv.Value, Inv));
	}
	/// <summary>
	/// A child shows as "Parent/Child".
	/// </summary>
	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }
	/// <summary>
	/// Destroyed Objects show as null and LayerMasks as their int. Strings are quoted. An array
	/// shows its first 10 items, then its length, as in "[a, b, ..., ... (12)]".
	/// </summary>
	static string Show(object v)
	{
		if (v == null) return "null";
		Material m = v as Material;
		if (m) return string.Format(Inv, "material \"{0}\": texture {1}, color {2}, offset ({3}, {4}), queue {5}, shader {6}", m.name, Show(m.mainTexture), m.color,
			m.mainTextureOffset.x, m.mainTextureOffset.y, m.renderQueue, Show(m.shader));
		if (v is Object) return (Object)v ? ((Object)v).name : "null";
		if (v is LayerMask) return Show(((LayerMask)v).value);
		if (v is string) return "\"" + v + "\"";
		if (v is Array)
		{
			Array a = (Array)v;
			IEnumerable<string> items = a.Cast<object>().Take(10).Select(Show);
			return "[" + string.Join(", ", items) + (a.Length > 10 ? ", ... (" + a.Length + ")" : "") + "]";
		}
		if (v is IFormattable) return ((IFormattable)v).ToString(null, Inv);
		return v.ToString();
	}
}
