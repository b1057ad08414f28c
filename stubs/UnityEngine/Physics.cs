// Stand-in for the Unity engine: plain physics. Colliders are spheres and boxes in world space (a box ignores
// rotation), Physics.Raycast hits active enabled colliders, a Rigidbody moves by its velocity and gravity at each
// FixedUpdate, and overlapping colliders where one has a Rigidbody get OnCollisionEnter or OnTriggerEnter/Stay.
// A ray that starts inside a collider does not hit it, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.gameObject.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
		/// <summary>The world-space shape: a sphere when radius is set, else an axis-aligned box.</summary>
		internal virtual Bounds Box() { return new Bounds(transform.position, transform.lossyScale); }
		internal virtual float Radius() { return -1f; }
		public Bounds bounds { get { return Box(); } }
		public Vector3 ClosestPointOnBounds(Vector3 p)
		{
			// For a sphere this returns the nearest point on the sphere itself, whereas Unity's
			// ClosestPointOnBounds clamps to the axis-aligned bounding box of any collider.
			if (Radius() >= 0f) { Vector3 c = Box().center; Vector3 d = p - c; return d.magnitude <= Radius() ? p : c + d.normalized * Radius(); }
			Bounds b = Box(); Vector3 mn = b.min, mx = b.max;
			return new Vector3(Mathf.Clamp(p.x, mn.x, mx.x), Mathf.Clamp(p.y, mn.y, mx.y), Mathf.Clamp(p.z, mn.z, mx.z));
		}
		public bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Physics.Cast(this, ray, distance, out hit); }
	}
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		static float Max(Vector3 s) { return Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); }
		internal override Bounds Box() { float r = Radius(); return new Bounds(transform.TransformPoint(center), Vector3.one * 2f * r); }
		internal override float Radius() { return radius * Max(transform.lossyScale); }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override Bounds Box()
		{
			Vector3 s = Vector3.Scale(size, transform.lossyScale);
			return new Bounds(transform.TransformPoint(center), new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
		}
	}
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		public int direction = 1;
		/// <summary>
		/// A capsule is treated as a box of radius*2 across and height along its axis, not as the
		/// rounded shape Unity uses.
		/// </summary>
		internal override Bounds Box()
		{
			Vector3 s = direction == 0 ? new Vector3(height, radius * 2, radius * 2) : direction == 1 ? new Vector3(radius * 2, height, radius * 2) : new Vector3(radius * 2, radius * 2, height);
			s = Vector3.Scale(s, transform.lossyScale);
			return new Bounds(transform.TransformPoint(center), new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
		}
	}
	/// <summary>A mesh collider is the box around its mesh.</summary>
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		public bool convex, smoothSphereCollisions;
		internal override Bounds Box()
		{
			if (sharedMesh == null || sharedMesh.vertices.Length == 0) return new Bounds(transform.position, Vector3.zero);
			Bounds m = sharedMesh.bounds;
			Vector3 a = transform.TransformPoint(m.min), b = transform.TransformPoint(m.max);
			Vector3 mn = new Vector3(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Min(a.z, b.z)), mx = new Vector3(Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y), Mathf.Max(a.z, b.z));
			return new Bounds((mn + mx) / 2f, mx - mn);
		}
	}
	/// <summary>
	/// A terrain collider gets the base box from its position and scale and never follows a
	/// heightmap, unlike Unity's TerrainCollider.
	/// </summary>
	public class TerrainCollider : Collider { }

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float mass = 1f, drag, angularDrag = 0.05f, maxAngularVelocity = 7f;
		public bool useGravity = true, isKinematic, freezeRotation, detectCollisions = true;
		public RigidbodyConstraints constraints;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			float dt = Time.fixedDeltaTime;
			switch (mode)
			{
				// Velocity changes at once here. Unity gathers forces and applies them in the next
				// physics step, so a velocity read just after AddForce differs.
				case ForceMode.Force: velocity += f * (dt / mass); break;
				case ForceMode.Acceleration: velocity += f * dt; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				default: velocity += f; break;
			}
		}
		public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f), ForceMode.Force); }
		public void AddRelativeForce(Vector3 f, ForceMode mode) { AddForce(transform.TransformDirection(f), mode); }
		/// <summary>
		/// Torque is divided by mass, not by the inertia tensor Unity uses.
		/// </summary>
		public void AddTorque(Vector3 t) { angularVelocity += t * Time.fixedDeltaTime / mass; }
		public void AddRelativeTorque(Vector3 t) { AddTorque(transform.TransformDirection(t)); }
		/// <summary>
		/// Both moves set the transform immediately, while Unity carries them out during the next
		/// physics step.
		/// </summary>
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion q) { transform.rotation = q; }
		public void Sleep() { velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() { }
		internal void Step(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += Physics.gravity * dt;
			if (drag > 0f) velocity *= Mathf.Clamp01(1f - drag * dt);
			Vector3 v = velocity;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
			transform.position += v * dt;
			// Angular velocity is not damped by angularDrag or capped at maxAngularVelocity.
			// Rotation also stops only when all three rotation axes are frozen, whereas Unity
			// applies both limits and freezes each axis on its own.
			if (!freezeRotation && angularVelocity.sqrMagnitude > 0f && (constraints & RigidbodyConstraints.FreezeRotation) != RigidbodyConstraints.FreezeRotation)
				transform.Rotate(angularVelocity * Mathf.Rad2Deg * dt, Space.World);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
	}
	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}
	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public const int DefaultRaycastLayers = ~4;
		public const int AllLayers = -1;
		public const int IgnoreRaycastLayer = 4;
		static readonly HashSet<long> ignored = new HashSet<long>();
		static HashSet<long> touching = new HashSet<long>();
		internal static void Reset() { ignored.Clear(); touching.Clear(); gravity = new Vector3(0, -9.81f, 0); }
		static long Key(Collider a, Collider b)
		{
			long x = a.GetInstanceID(), y = b.GetInstanceID();
			return x < y ? (x << 32) ^ y : (y << 32) ^ x;
		}
		public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }
		public static void IgnoreCollision(Collider a, Collider b, bool ignore)
		{
			if (a == null || b == null) return;
			if (ignore) ignored.Add(Key(a, b)); else ignored.Remove(Key(a, b));
		}
		/// <summary>
		/// The body is empty, so layer pairs are never ignored here, unlike Unity, where this stops
		/// collisions between the two layers.
		/// </summary>
		public static void IgnoreLayerCollision(int a, int b, bool ignore) { }

		internal static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.Objects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components) { Collider col = c as Collider; if (col != null && col.enabled) all.Add(col); }
			return all;
		}

		internal static bool Cast(Collider c, Ray ray, float max, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 o = ray.origin, d = ray.direction;
			float r = c.Radius();
			Bounds b = c.Box();
			float t;
			Vector3 n;
			if (r >= 0f)
			{
				Vector3 m = o - b.center;
				float bq = Vector3.Dot(m, d), cq = Vector3.Dot(m, m) - r * r;
				if (cq < 0f || bq > 0f) return false; // a ray that starts inside a collider does not hit it
				float disc = bq * bq - cq;
				if (disc < 0f) return false;
				t = Mathf.Max(0f, -bq - Mathf.Sqrt(disc));
				n = (o + d * t - b.center).normalized;
			}
			else
			{
				if (b.Contains(o)) return false;
				float tmin = 0f, tmax = float.MaxValue; int axis = -1; float sign = 1f;
				for (int i = 0; i < 3; i++)
				{
					float mn = b.min[i], mx = b.max[i];
					if (Mathf.Abs(d[i]) < 1e-8f) { if (o[i] < mn || o[i] > mx) return false; continue; }
					float t1 = (mn - o[i]) / d[i], t2 = (mx - o[i]) / d[i];
					float s = -1f;
					if (t1 > t2) { float tt = t1; t1 = t2; t2 = tt; s = 1f; }
					if (t1 > tmin) { tmin = t1; axis = i; sign = s; }
					tmax = Mathf.Min(tmax, t2);
					if (tmin > tmax) return false;
				}
				t = tmin;
				n = Vector3.zero;
				if (axis >= 0) n[axis] = sign; else n = -d;
			}
			if (t > max) return false;
			hit.point = o + d * t; hit.normal = n; hit.distance = t; hit.collider = c;
			return true;
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit(); bool any = false;
			foreach (Collider c in Colliders())
			{
				if (((1 << c.gameObject.layer) & layerMask) == 0) continue;
				RaycastHit h;
				if (Cast(c, ray, distance, out h) && (!any || h.distance < hit.distance)) { hit = h; any = true; }
			}
			return any;
		}
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray) { RaycastHit h; return Raycast(ray, out h, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float distance) { RaycastHit h; return Raycast(ray, out h, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float distance, int layerMask) { RaycastHit h; return Raycast(ray, out h, distance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, distance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(new Ray(origin, direction), out hit, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { return Raycast(new Ray(origin, direction), out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask) { return Raycast(new Ray(origin, direction), out hit, distance, layerMask); }
		public static bool Linecast(Vector3 a, Vector3 b) { RaycastHit h; return Raycast(new Ray(a, b - a), out h, (b - a).magnitude, DefaultRaycastLayers); }
		public static bool Linecast(Vector3 a, Vector3 b, out RaycastHit hit) { return Raycast(new Ray(a, b - a), out hit, (b - a).magnitude, DefaultRaycastLayers); }

		static bool Overlap(Collider a, Collider b)
		{
			float ra = a.Radius(), rb = b.Radius();
			Bounds ba = a.Box(), bb = b.Box();
			if (ra >= 0f && rb >= 0f) return (ba.center - bb.center).magnitude <= ra + rb;
			if (ra >= 0f) return (b.ClosestPointOnBounds(ba.center) - ba.center).magnitude <= ra;
			if (rb >= 0f) return (a.ClosestPointOnBounds(bb.center) - bb.center).magnitude <= rb;
			Vector3 amn = ba.min, amx = ba.max, bmn = bb.min, bmx = bb.max;
			return amn.x <= bmx.x && amx.x >= bmn.x && amn.y <= bmx.y && amx.y >= bmn.y && amn.z <= bmx.z && amx.z >= bmn.z;
		}

		/// <summary>Moves the rigidbodies, then tells overlapping pairs (one side with a Rigidbody).</summary>
		internal static void Step()
		{
			float dt = Time.deltaTime;
			foreach (GameObject go in Engine.Objects())
				if (go.activeInHierarchy) { Rigidbody rb = go.GetComponent<Rigidbody>(); if (rb != null) rb.Step(dt); }
			List<Collider> all = Colliders();
			HashSet<long> now = new HashSet<long>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.transform.root == b.transform.root) continue;
					if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
					long key = Key(a, b);
					if (ignored.Contains(key) || !Overlap(a, b)) continue;
					now.Add(key);
					bool enter = !touching.Contains(key);
					if (a.isTrigger || b.isTrigger)
					{
						string m = enter ? "OnTriggerEnter" : "OnTriggerStay";
						Tell(a.gameObject, m, b); Tell(b.gameObject, m, a);
						if (enter) { Tell(a.gameObject, "OnTriggerStay", b); Tell(b.gameObject, "OnTriggerStay", a); }
					}
					else if (enter)
					{
						Tell(a.gameObject, "OnCollisionEnter", Hit(b, a)); Tell(b.gameObject, "OnCollisionEnter", Hit(a, b));
					}
				}
			// Overlapping bodies are never pushed apart, and OnCollisionStay, OnCollisionExit and
			// OnTriggerExit are never sent, all of which Unity does.
			touching = now;
		}
		static Collision Hit(Collider other, Collider self)
		{
			Vector3 p = other.ClosestPointOnBounds(self.Box().center);
			Rigidbody ra = self.attachedRigidbody, rb = other.attachedRigidbody;
			return new Collision
			{
				collider = other,
				contacts = new[] { new ContactPoint { point = p, normal = (self.Box().center - p).normalized, thisCollider = self, otherCollider = other } },
				relativeVelocity = (ra != null ? ra.velocity : Vector3.zero) - (rb != null ? rb.velocity : Vector3.zero)
			};
		}
		static void Tell(GameObject go, string message, object arg)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && Messages.Has(c, message)) Messages.Call(c, message, arg, true);
		}
	}
}
