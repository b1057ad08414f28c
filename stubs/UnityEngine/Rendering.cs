// Stand-in for the Unity engine: plain rendering, sound and animation components. Nothing is drawn; each keeps the
// values the scripts set and read, and the calls that matter are logged.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public TextureWrapMode wrapMode;
	}
	public enum TextureWrapMode { Repeat, Clamp }
	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	/// <summary>A texture with real pixels; GetPixel wraps around.</summary>
	public class Texture2D : Texture
	{
		Color[] pixels;
		int w, h;
		public TextureFormat format = TextureFormat.RGBA32;
		public Texture2D(int width, int height) { Init(width, height); }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { Init(width, height); this.format = format; }
		Texture2D() { Init(64, 64); }
		void Init(int width, int height) { w = width; h = height; pixels = new Color[w * h]; }
		public override int width { get { return w; } set { } }
		public override int height { get { return h; } set { } }
		static int Wrap(int v, int n) { return ((v % n) + n) % n; }
		/// <summary>
		/// Out-of-range coordinates always wrap here, whatever wrapMode says, while Unity clamps or
		/// repeats them according to wrapMode.
		/// </summary>
		public Color GetPixel(int x, int y) { return pixels[Wrap(y, h) * w + Wrap(x, w)]; }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < w && y < h) pixels[y * w + x] = c; }
		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public Color[] GetPixels(int x, int y, int bw, int bh)
		{
			Color[] r = new Color[bw * bh];
			for (int j = 0; j < bh; j++) for (int i = 0; i < bw; i++) r[j * bw + i] = GetPixel(x + i, y + j);
			return r;
		}
		public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }
		public void SetPixels(int x, int y, int bw, int bh, Color[] colors)
		{
			for (int j = 0; j < bh; j++) for (int i = 0; i < bw; i++) SetPixel(x + i, y + j, colors[j * bw + i]);
		}
		public Color32[] GetPixels32() { return Array.ConvertAll(pixels, c => (Color32)c); }
		public void SetPixels32(Color32[] colors) { SetPixels(Array.ConvertAll(colors, c => (Color)c)); }
		public bool Resize(int width, int height) { Init(width, height); return true; }
		public bool Resize(int width, int height, TextureFormat format, bool mipmap) { Init(width, height); this.format = format; return true; }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		/// <summary>Decodes PNG or JPEG bytes into the pixels.</summary>
		public bool LoadImage(byte[] data)
		{
			try
			{
				StbImageSharp.ImageResult img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
				Init(img.Width, img.Height);
				for (int y = 0; y < h; y++)
					for (int x = 0; x < w; x++)
					{
						int i = ((h - 1 - y) * w + x) * 4; // image rows run top-down, texture rows bottom-up
						pixels[y * w + x] = new Color32(img.Data[i], img.Data[i + 1], img.Data[i + 2], img.Data[i + 3]);
					}
				return true;
			}
			catch (Exception) { return false; }
		}
		public static Texture2D blackTexture { get { return new Texture2D(4, 4); } }
		public static Texture2D whiteTexture { get { Texture2D t = new Texture2D(4, 4); t.SetPixels(Array.ConvertAll(t.pixels, c => Color.white)); return t; } }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new Shader here, while Unity returns null when no shader of that name
		/// exists.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Shader shader;
		public int renderQueue = 2000;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; renderQueue = source.renderQueue; name = source.name; props = new Dictionary<string, object>(source.props); }
		public Material() { }
		T Get<T>(string key, T def) { object v; return props.TryGetValue(key, out v) && v is T ? (T)v : def; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public void SetColor(string n, Color c) { props[n] = c; }
		public Color GetColor(string n) { return Get(n, Color.white); }
		public void SetFloat(string n, float v) { props[n] = v; }
		public float GetFloat(string n) { return Get(n, 0f); }
		public void SetTexture(string n, Texture t) { props[n] = t; }
		public Texture GetTexture(string n) { return Get<Texture>(n, null); }
		public void SetTextureOffset(string n, Vector2 o) { props[n + "_ST_offset"] = o; }
		public Vector2 GetTextureOffset(string n) { return Get(n + "_ST_offset", Vector2.zero); }
	}

	public class Renderer : Component
	{
		Material shared;
		Material[] sharedList;
		bool own;
		public bool enabled = true, castShadows, receiveShadows;
		/// <summary>Set by the host; default true.</summary>
		public bool isVisible = true;
		public int sortingOrder;
		public Material sharedMaterial { get { return shared; } set { shared = value; own = false; } }
		public Material material
		{
			get { if (!own) { shared = shared != null ? new Material(shared) { name = shared.name + " (Instance)" } : new Material(); own = true; } return shared; }
			set { shared = value; own = true; }
		}
		public Material[] sharedMaterials { get { return sharedList ?? new[] { shared }; } set { sharedList = value; if (value.Length > 0) shared = value[0]; } }
		public Material[] materials
		{
			get
			{
				if (sharedList == null) sharedList = new[] { material };
				else for (int i = 0; i < sharedList.Length; i++) if (sharedList[i] != null && !sharedList[i].name.EndsWith("(Instance)")) sharedList[i] = new Material(sharedList[i]) { name = sharedList[i].name + " (Instance)" };
				return sharedList;
			}
			set { sharedList = value; if (value.Length > 0) { shared = value[0]; own = true; } }
		}
		/// <summary>
		/// This gives a box at the position sized by lossyScale, ignoring the mesh and the
		/// rotation, while Unity gives the world bounds of what is drawn.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		public Mesh sharedMesh;
		public void SetBlendShapeWeight(int index, float value) { weights[index] = value; }
		public float GetBlendShapeWeight(int index) { float v; return weights.TryGetValue(index, out v) ? v : 0f; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0], uv2 = new Vector2[0];
		public Vector4[] tangents = new Vector4[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];
		public int vertexCount { get { return vertices.Length; } }
		public Bounds bounds
		{
			get
			{
				if (vertices.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
				Vector3 a = vertices[0], b = vertices[0];
				foreach (Vector3 v in vertices)
				{
					a = new Vector3(Mathf.Min(a.x, v.x), Mathf.Min(a.y, v.y), Mathf.Min(a.z, v.z));
					b = new Vector3(Mathf.Max(b.x, v.x), Mathf.Max(b.y, v.y), Mathf.Max(b.z, v.z));
				}
				return new Bounds((a + b) / 2f, b - a);
			}
			// Setting bounds is ignored here and the getter always works them out from vertices,
			// while in Unity the value set is kept.
			set { }
		}
		/// <summary>
		/// colors and uv2 survive Clear here, whereas Unity clears all vertex data.
		/// </summary>
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; tangents = new Vector4[0]; }
		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				Vector3 f = Vector3.Cross(vertices[triangles[i + 1]] - vertices[triangles[i]], vertices[triangles[i + 2]] - vertices[triangles[i]]);
				n[triangles[i]] += f; n[triangles[i + 1]] += f; n[triangles[i + 2]] += f;
			}
			normals = Array.ConvertAll(n, v => v.normalized);
		}
		internal Mesh Copy()
		{
			return new Mesh { name = name + " Instance", vertices = (Vector3[])vertices.Clone(), normals = (Vector3[])normals.Clone(), uv = (Vector2[])uv.Clone(), uv2 = (Vector2[])uv2.Clone(), tangents = (Vector4[])tangents.Clone(), colors = (Color[])colors.Clone(), triangles = (int[])triangles.Clone() };
		}
	}
	/// <summary>mesh gives this object its own copy of a shared mesh on first use, as Renderer.material does.</summary>
	public class MeshFilter : Component
	{
		Mesh meshField;
		[NonSerialized] bool own;
		public Mesh sharedMesh { get { return meshField; } set { meshField = value; own = false; } }
		public Mesh mesh { get { if (!own) { meshField = meshField != null ? meshField.Copy() : new Mesh(); own = true; } return meshField; } set { meshField = value; own = true; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth, orthographicSize = 5f, aspect = 16f / 9f;
		public bool orthographic;
		public Rect rect = new Rect(0, 0, 1, 1);
		public Color backgroundColor;
		public int cullingMask = -1;
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects())
					if (go.tag == "MainCamera" && go.activeInHierarchy) { Camera c = go.GetComponent<Camera>(); if (c != null) return c; }
				return null;
			}
		}
		Rect PixelRect() { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
		public Rect pixelRect { get { return PixelRect(); } }
		public float pixelWidth { get { return PixelRect().width; } }
		public float pixelHeight { get { return PixelRect().height; } }
		/// <summary>Plain perspective: screen pixels from the bottom left, z the depth along the view.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			Rect r = PixelRect();
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float a = r.width / r.height;
			float z = l.z == 0f ? 1e-5f : l.z;
			return new Vector3(r.x + (l.x / (z * t * a) + 1f) * 0.5f * r.width, r.y + (l.y / (z * t) + 1f) * 0.5f * r.height, l.z);
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			Rect r = PixelRect();
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float a = r.width / r.height;
			Vector3 d = new Vector3(((s.x - r.x) / r.width * 2f - 1f) * t * a, ((s.y - r.y) / r.height * 2f - 1f) * t, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}
	}
	public enum LightType { Spot, Directional, Point }
	public class Light : Behaviour
	{
		public float intensity = 1f, range = 10f, spotAngle = 30f;
		public Color color = Color.white;
		public LightType type = LightType.Point;
	}

	public class GUIElement : Behaviour { }
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Rect GetScreenRect()
		{
			Vector3 pos = transform.position;
			// The size comes from pixelInset alone, while Unity's GUITexture also adds the
			// transform's scale times the screen size.
			return new Rect(pos.x * Screen.width + pixelInset.x, pos.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}
	public class GUIText : GUIElement
	{
		string textField = "";
		public Material material = new Material();
		public int fontSize;
		public Color color = Color.white;
		public Vector2 pixelOffset;
		public string text { get { return textField; } set { if (textField != value) Engine.Log("GUIText " + name + " \"" + value + "\""); textField = value; } }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f, time, weight, length = 1f, normalizedTime;
		public bool enabled;
	}
	public class AnimationClip : Object { public float length = 1f; }
	/// <summary>Play/CrossFade/Blend record the clip; the indexer gives each clip's state.</summary>
	public class Animation : Behaviour, System.Collections.IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;
		public bool playAutomatically = true;
		public AnimationState this[string n]
		{
			get { AnimationState s; if (!states.TryGetValue(n, out s)) states[n] = s = new AnimationState { name = n }; return s; }
		}
		void Record(string how, string n)
		{
			if (playing != n) Engine.Log("Animation " + name + " " + how + " " + n);
			playing = n;
			this[n].enabled = true;
		}
		public AnimationClip clip;
		public bool Play() { return Play(clip != null ? clip.name : "default"); }
		public bool Play(string n) { Record("Play", n); return true; }
		public void CrossFade(string n) { Record("CrossFade", n); }
		/// <summary>
		/// The fade time is ignored and the clip switches at once, while in Unity it fades in over
		/// that time.
		/// </summary>
		public void CrossFade(string n, float fade) { Record("CrossFade", n); }
		public void Blend(string n) { Record("Blend", n); }
		public void Blend(string n, float weight) { Record("Blend", n); }
		/// <summary>
		/// weight and fade are ignored in every Blend overload here, while Unity blends toward the
		/// weight over the fade time.
		/// </summary>
		public void Blend(string n, float weight, float fade) { Record("Blend", n); }
		public void Stop() { playing = null; }
		public void Stop(string n) { if (playing == n) playing = null; }
		public bool IsPlaying(string n) { return playing == n; }
		public bool isPlaying { get { return playing != null; } }
		public System.Collections.IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
	}

	public class AudioClip : Object { public float length = 1f; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f, volume = 1f, time, minDistance = 1f, maxDistance = 500f;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play() { if (!isPlaying) Engine.Log("AudioSource " + name + " Play"); isPlaying = true; }
		/// <summary>
		/// The delay is ignored, so the sound counts as playing at once.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void Stop() { if (isPlaying) Engine.Log("AudioSource " + name + " Stop"); isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}
	public class AudioListener : Behaviour { public static float volume = 1f; public static bool pause; }

	/// <summary>The legacy particle emitter: its values, and emit calls logged.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit = true, enabled = true, useWorldSpace;
		public float minSize, maxSize, minEnergy, maxEnergy, minEmission, maxEmission, emitterVelocityScale;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
		public int particleCount;
		public void Emit() { Emit(1); }
		/// <summary>
		/// Only the count grows here and particles never expire, so particleCount falls only on
		/// ClearParticles, unlike Unity, where particles die when their energy runs out.
		/// </summary>
		public void Emit(int count) { particleCount += count; }
		public void ClearParticles() { particleCount = 0; }
	}
	public class ParticleSystem : Component
	{
		public float startSize = 1f, startSpeed = 5f, startLifetime = 5f, emissionRate = 10f, playbackSpeed = 1f, gravityModifier, duration = 5f;
		public Color startColor = Color.white;
		public bool loop = true, playOnAwake = true, enableEmission = true;
		public int maxParticles = 1000, particleCount;
		public bool isPlaying { get; private set; }
		public bool isStopped { get { return !isPlaying; } }
		/// <summary>
		/// Play only sets the flag, so nothing is emitted over time and particleCount moves only
		/// through Emit and Clear, unlike Unity, where a playing system emits on its own.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Play(bool children) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void Clear() { particleCount = 0; }
		public void Emit(int count) { particleCount += count; }
	}
}
