// Stand-in for the Unity engine's physics (UnityEngine namespace): Physics (gravity, Raycast, OverlapSphere,
// IgnoreLayerCollision), Rigidbody, Collider with BoxCollider, SphereCollider, MeshCollider and WheelCollider,
// PhysicMaterial, RaycastHit, Collision and ContactPoint.
// Bodies move by their velocity, forces and gravity once a frame (Simulate, called by the host loop after
// FixedUpdate). Colliders are spheres and oriented boxes in world space; contacts are detected, not resolved,
// and reported by OnTriggerEnter/Stay/Exit and OnCollisionEnter/Stay/Exit messages as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Physics
	{
		internal const int DefaultRaycastLayers = ~(1 << 2);	// every layer but "Ignore Raycast"
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly bool[,] ignored = new bool[32, 32];
		static Dictionary<(Collider, Collider), Contact> touching = new Dictionary<(Collider, Collider), Contact>(new PairComparer());

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Cast(origin, direction, distance, DefaultRaycastLayers, null, out hitInfo);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			return Cast(origin, direction, distance, layerMask, null, out hitInfo);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Cast(ray.origin, ray.direction, distance, DefaultRaycastLayers, null, out hitInfo);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			return Cast(ray.origin, ray.direction, distance, layerMask, null, out hitInfo);
		}

		/// Every enabled collider (triggers too) that touches the sphere.
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			Shape probe = new Shape { sphere = true, c = position, r = radius };
			Vector3 p, n;
			return Gather(~0).Where(s => Overlap(s, probe, out p, out n)).Select(s => s.col).ToArray();
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			ignored[layer1, layer2] = ignore;
			ignored[layer2, layer1] = ignore;
		}

		/// One physics step: moves the bodies, then reports the contacts that began, go on or ended.
		internal static void Simulate(float dt)
		{
			List<GameObject> objects = Host.GameObjects.Where(g => g != null && g.activeInHierarchy).ToList();
			foreach (GameObject g in objects)
				foreach (Rigidbody body in g.GetComponents<Rigidbody>())
					body.Step(dt);

			List<Shape> shapes = Gather(~0);
			var now = new Dictionary<(Collider, Collider), Contact>(new PairComparer());
			for (int i = 0; i < shapes.Count; i++)
				for (int j = i + 1; j < shapes.Count; j++) {
					Contact c = Touch(shapes[i], shapes[j]);
					if (c != null)
						now[(c.a, c.b)] = c;
				}

			var events = new List<(string, Contact)>();
			foreach (Contact c in now.Values) {
				Contact old;
				touching.TryGetValue((c.a, c.b), out old);
				if (old != null && old.trigger != c.trigger) {
					events.Add(("Exit", old));
					old = null;
				}
				events.Add((old == null ? "Enter" : "Stay", c));
			}
			// A pair whose collider was destroyed, disabled or deactivated ends without a message, as in the engine.
			foreach (Contact old in touching.Values)
				if (!now.ContainsKey((old.a, old.b)) && Live(old.a) && Live(old.b))
					events.Add(("Exit", old));
			touching = now;
			foreach (var (stage, c) in events)
				Report(stage, c);
		}

		internal static void Reset()
		{
			gravity = new Vector3(0, -9.81f, 0);
			Array.Clear(ignored, 0, ignored.Length);
			touching.Clear();
		}

		/// A collider switched off leaves its contacts silently; switched on again, they begin anew.
		internal static void Forget(Collider col)
		{
			foreach (var key in touching.Keys.Where(k => ReferenceEquals(k.Item1, col) || ReferenceEquals(k.Item2, col)).ToList())
				touching.Remove(key);
		}

		static bool Live(Collider col)
		{
			return col != null && col.enabled && col.gameObject.activeInHierarchy;
		}

		static List<Shape> Gather(int layerMask)
		{
			var list = new List<Shape>();
			foreach (GameObject g in Host.GameObjects)
				if (g != null && g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
					foreach (Collider col in g.GetComponents<Collider>())
						if (col.enabled) {
							Shape s = col.MakeShape();
							if (s != null)
								list.Add(s);
						}
			return list;
		}

		static Contact Touch(Shape a, Shape b)
		{
			if (a.body == b.body)
				return null;	// neither has a rigidbody, or both are parts of one body
			bool trigger = a.col.isTrigger || b.col.isTrigger;
			if (!trigger && !Dynamic(a.body) && !Dynamic(b.body))
				return null;	// kinematic and static solids don't report touching each other
			if (ignored[a.col.gameObject.layer & 31, b.col.gameObject.layer & 31])
				return null;
			Vector3 point, normal;
			if (!Overlap(a, b, out point, out normal))
				return null;
			return new Contact { a = a.col, b = b.col, trigger = trigger, point = point, normal = normal };
		}

		static bool Dynamic(Rigidbody body)
		{
			return body != null && !body.isKinematic;
		}

		static void Report(string stage, Contact c)
		{
			if (c.trigger) {
				Send(c.a, "OnTrigger" + stage, c.b);
				Send(c.b, "OnTrigger" + stage, c.a);
				return;
			}
			bool exit = stage == "Exit";
			Send(c.a, "OnCollision" + stage, new Collision(c.b, exit ? new ContactPoint[0] : new[] { new ContactPoint(c.point, c.normal) }));
			Send(c.b, "OnCollision" + stage, new Collision(c.a, exit ? new ContactPoint[0] : new[] { new ContactPoint(c.point, c.normal * -1f) }));
		}

		/// The message goes to the collider's object and to its rigidbody's object when that is another one.
		static void Send(Collider to, string message, object arg)
		{
			if (to == null)
				return;
			GameObject own = to.gameObject;
			own.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
			Rigidbody body = to.attachedRigidbody;
			if (body != null && body.gameObject != own)
				body.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		// ---- ray casts ----

		internal static bool Cast(Vector3 origin, Vector3 direction, float distance, int layerMask, Rigidbody skip, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float length = direction.magnitude;
			if (length == 0 || distance < 0)
				return false;
			Vector3 dir = direction * (1f / length);
			bool found = false;
			foreach (Shape s in Gather(layerMask)) {
				if (skip != null && s.body == skip)
					continue;
				float t;
				Vector3 n;
				if (RayHit(s, origin, dir, out t, out n) && t <= distance) {
					distance = t;
					found = true;
					hitInfo = new RaycastHit(origin + dir * t, n, s.col);
				}
			}
			return found;
		}

		/// A ray that starts inside a collider does not hit it, as in the engine.
		static bool RayHit(Shape s, Vector3 o, Vector3 dir, out float t, out Vector3 normal)
		{
			t = 0;
			normal = Vector3.zero;
			if (s.sphere) {
				Vector3 m = o - s.c;
				float b = Vector3.Dot(m, dir), c = Vector3.Dot(m, m) - s.r * s.r;
				if (c <= 0 || b > 0 || b * b - c < 0)
					return false;
				t = -b - (float)Math.Sqrt(b * b - c);
				normal = (o + dir * t - s.c).normalized;
				return true;
			}
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float lo = Vector3.Dot(o - s.c, s.ax[i]), ld = Vector3.Dot(dir, s.ax[i]), e = s.e[i];
				if (Math.Abs(ld) < 1e-9f) {
					if (Math.Abs(lo) > e)
						return false;
					continue;
				}
				float t1 = (-e - lo) / ld, t2 = (e - lo) / ld;
				if (t1 > t2) {
					float x = t1; t1 = t2; t2 = x;
				}
				if (t1 > near) {
					near = t1;
					normal = s.ax[i] * (ld > 0 ? -1f : 1f);
				}
				far = Math.Min(far, t2);
				if (near > far)
					return false;
			}
			if (near < 0)
				return false;	// starts inside, or the box is behind
			t = near;
			return true;
		}

		// ---- shapes and overlaps ----

		/// A collider in world space: a sphere (c, r) or a box (c, axes ax, half extents e; r bounds it).
		internal sealed class Shape
		{
			internal Collider col;
			internal Rigidbody body;
			internal bool sphere;
			internal Vector3 c;
			internal float r;
			internal Vector3[] ax;
			internal float[] e;
		}

		/// Places a local sphere (radius in size.x) or box (size) of the collider in the world by its transform.
		internal static Shape Make(Collider col, Vector3 center, Vector3 size, bool sphere)
		{
			Transform t = col.transform;
			float sx = 1, sy = 1, sz = 1;
			for (Transform p = t; p != null; p = p.parent) {
				Vector3 l = p.localScale;
				sx *= l.x; sy *= l.y; sz *= l.z;
			}
			Quaternion q = t.rotation;
			Shape s = new Shape { col = col, body = col.attachedRigidbody, sphere = sphere };
			s.c = t.position + q * new Vector3(center.x * sx, center.y * sy, center.z * sz);
			if (sphere) {
				s.r = Math.Abs(size.x) * Math.Max(Math.Abs(sx), Math.Max(Math.Abs(sy), Math.Abs(sz)));
				return s;
			}
			s.ax = new[] { q * new Vector3(1, 0, 0), q * new Vector3(0, 1, 0), q * new Vector3(0, 0, 1) };
			s.e = new[] { Math.Abs(size.x * sx) / 2, Math.Abs(size.y * sy) / 2, Math.Abs(size.z * sz) / 2 };
			s.r = (float)Math.Sqrt(s.e[0] * s.e[0] + s.e[1] * s.e[1] + s.e[2] * s.e[2]);
			return s;
		}

		/// Whether two shapes touch; the normal points from b towards a.
		static bool Overlap(Shape a, Shape b, out Vector3 point, out Vector3 normal)
		{
			point = normal = Vector3.zero;
			Vector3 d = a.c - b.c;
			float m = d.magnitude;
			if (m > a.r + b.r)
				return false;
			if (a.sphere && b.sphere) {
				normal = m > 0 ? d * (1f / m) : new Vector3(0, 1, 0);
				point = b.c + normal * b.r;
				return true;
			}
			if (a.sphere)
				return SphereBox(a, b, out point, out normal);
			if (b.sphere) {
				bool hit = SphereBox(b, a, out point, out normal);
				normal = normal * -1f;
				return hit;
			}
			return BoxBox(a, b, out point, out normal);
		}

		static Vector3 Closest(Shape box, Vector3 p)
		{
			Vector3 q = box.c;
			for (int i = 0; i < 3; i++)
				q = q + box.ax[i] * Math.Max(-box.e[i], Math.Min(box.e[i], Vector3.Dot(p - box.c, box.ax[i])));
			return q;
		}

		/// Normal from the box towards the sphere.
		static bool SphereBox(Shape s, Shape box, out Vector3 point, out Vector3 normal)
		{
			point = Closest(box, s.c);
			Vector3 d = s.c - point;
			float m = d.magnitude;
			normal = Vector3.zero;
			if (m > s.r)
				return false;
			if (m > 1e-6f) {
				normal = d * (1f / m);
				return true;
			}
			// The centre is inside the box: leave by the nearest face.
			float least = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float l = Vector3.Dot(s.c - box.c, box.ax[i]), depth = box.e[i] - Math.Abs(l);
				if (depth < least) {
					least = depth;
					normal = box.ax[i] * (l < 0 ? -1f : 1f);
				}
			}
			point = s.c + normal * least;
			return true;
		}

		/// Separating-axis test of two oriented boxes; the normal is the face axis of least penetration.
		static bool BoxBox(Shape a, Shape b, out Vector3 point, out Vector3 normal)
		{
			point = normal = Vector3.zero;
			Vector3 t = a.c - b.c;
			var axes = new List<Vector3>(a.ax.Concat(b.ax));
			foreach (Vector3 u in a.ax)
				foreach (Vector3 v in b.ax) {
					Vector3 x = new Vector3(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x);
					float m = x.magnitude;
					if (m > 1e-5f)
						axes.Add(x * (1f / m));
				}
			float least = float.PositiveInfinity;
			for (int k = 0; k < axes.Count; k++) {
				Vector3 l = axes[k];
				float ra = 0, rb = 0;
				for (int i = 0; i < 3; i++) {
					ra += a.e[i] * Math.Abs(Vector3.Dot(a.ax[i], l));
					rb += b.e[i] * Math.Abs(Vector3.Dot(b.ax[i], l));
				}
				float dist = Vector3.Dot(t, l), depth = ra + rb - Math.Abs(dist);
				if (depth < 0)
					return false;
				if (k < 6 && depth < least) {
					least = depth;
					normal = l * (dist < 0 ? -1f : 1f);
				}
			}
			point = Closest(b, Closest(a, b.c));
			return true;
		}

		sealed class Contact
		{
			internal Collider a, b;
			internal bool trigger;
			internal Vector3 point, normal;	// normal from b towards a
		}

		sealed class PairComparer : IEqualityComparer<(Collider, Collider)>
		{
			public bool Equals((Collider, Collider) x, (Collider, Collider) y)
			{
				return ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2)
					|| ReferenceEquals(x.Item1, y.Item2) && ReferenceEquals(x.Item2, y.Item1);
			}

			public int GetHashCode((Collider, Collider) p)
			{
				return RuntimeHelpers.GetHashCode(p.Item1) ^ RuntimeHelpers.GetHashCode(p.Item2);
			}
		}
	}

	public class Rigidbody : Component
	{
		Vector3 linear, angular, force;
		bool asleep;
		public float mass = 1;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;
		public bool freezeRotation;

		public Vector3 velocity { get { return linear; } set { linear = value; asleep = false; } }
		public Vector3 angularVelocity { get { return angular; } set { angular = value; asleep = false; } }
		public Vector3 position { get { return transform.position; } }

		public void AddForce(Vector3 f)
		{
			force = force + f;
			asleep = false;
		}

		public void AddRelativeForce(float x, float y, float z)
		{
			AddForce(transform.rotation * new Vector3(x, y, z));
		}

		/// Linear fall-off to nothing at the radius (full force when radius is 0); the direction is taken from a
		/// centre lowered by upwardsModifier, which lifts the body.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 at = position;
			float dist = (at - explosionPosition).magnitude;
			if (explosionRadius > 0 && dist > explosionRadius)
				return;
			Vector3 from = explosionPosition;
			from.y -= upwardsModifier;
			float f = explosionRadius > 0 ? explosionForce * (1 - dist / explosionRadius) : explosionForce;
			AddForce((at - from).normalized * f);
		}

		/// Stops the body until a velocity or a force wakes it.
		public void Sleep()
		{
			linear = angular = force = Vector3.zero;
			asleep = true;
		}

		internal void Step(float dt)
		{
			Vector3 f = force;
			force = Vector3.zero;
			if (isKinematic || asleep)
				return;
			Vector3 a = f * (1f / Math.Max(mass, 1e-7f));
			if (useGravity)
				a = a + Physics.gravity;
			linear = (linear + a * dt) * Math.Max(0f, 1 - drag * dt);
			transform.position = transform.position + linear * dt;
			float spin = angular.magnitude;
			if (freezeRotation || spin == 0)
				return;
			float half = spin * dt / 2, k = (float)Math.Sin(half) / spin;
			Quaternion turn = new Quaternion { x = angular.x * k, y = angular.y * k, z = angular.z * k, w = (float)Math.Cos(half) };
			transform.rotation = turn * transform.rotation;
		}
	}

	/// Not a Behaviour, but it can be switched off; a unit box scaled by the transform unless a shape says otherwise.
	public class Collider : Component
	{
		bool on = true;
		public bool isTrigger;

		public bool enabled
		{
			get { return on; }
			set {
				if (!value)
					Physics.Forget(this);
				on = value;
			}
		}

		/// The rigidbody on this object or the nearest parent.
		internal Rigidbody attachedRigidbody
		{
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody body = t.gameObject.GetComponent<Rigidbody>();
					if (body != null)
						return body;
				}
				return null;
			}
		}

		internal virtual Physics.Shape MakeShape()
		{
			return Physics.Make(this, Vector3.zero, new Vector3(1, 1, 1), false);
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override Physics.Shape MakeShape()
		{
			return Physics.Make(this, center, size, false);
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override Physics.Shape MakeShape()
		{
			return Physics.Make(this, center, new Vector3(radius, 0, 0), true);
		}
	}

	/// Its mesh is taken as the unit box of its transform.
	public class MeshCollider : Collider { }

	/// A wheel of radius 0.5 (scaled) that feels the ground by a ray down its suspension (0.3); it is no solid shape.
	public class WheelCollider : Collider
	{
		internal override Physics.Shape MakeShape()
		{
			return null;
		}

		/// Rolling speed in turns a minute while the wheel is on the ground, else 0.
		public float rpm
		{
			get {
				Rigidbody body = attachedRigidbody;
				if (body == null || !enabled)
					return 0;
				Physics.Shape wheel = Physics.Make(this, Vector3.zero, new Vector3(0.5f, 0, 0), true);
				RaycastHit ground;
				if (wheel.r <= 0 || !Physics.Cast(wheel.c, transform.up * -1f, wheel.r + 0.3f, Physics.DefaultRaycastLayers, body, out ground))
					return 0;
				return Vector3.Dot(body.velocity, transform.forward) / (2 * (float)Math.PI * wheel.r) * 60;
			}
		}
	}

	public class PhysicMaterial : Object { }

	public struct RaycastHit
	{
		readonly Vector3 at, along;
		readonly Collider hit;

		internal RaycastHit(Vector3 point, Vector3 normal, Collider collider)
		{
			at = point;
			along = normal;
			hit = collider;
		}

		public Vector3 point { get { return at; } }
		public Vector3 normal { get { return along; } }
		public Collider collider { get { return hit; } }
		public Rigidbody rigidbody { get { return hit != null ? hit.attachedRigidbody : null; } }

		/// The rigidbody's transform when the collider belongs to one, else the collider's.
		public Transform transform
		{
			get {
				Rigidbody body = rigidbody;
				return body != null ? body.transform : hit != null ? hit.transform : null;
			}
		}
	}

	/// What one side of a contact is told about the other.
	public class Collision
	{
		readonly Collider other;
		readonly ContactPoint[] points;

		internal Collision(Collider other, ContactPoint[] contacts)
		{
			this.other = other;
			points = contacts;
		}

		public Collider collider { get { return other; } }
		public ContactPoint[] contacts { get { return points; } }

		/// The other's rigidbody object when it has one, else the other collider's object.
		public GameObject gameObject
		{
			get {
				Rigidbody body = other.attachedRigidbody;
				return body != null ? body.gameObject : other.gameObject;
			}
		}

		public Transform transform { get { return gameObject.transform; } }
	}

	/// A touching point; the normal points from the other collider towards the one told.
	public struct ContactPoint
	{
		readonly Vector3 at, along;

		internal ContactPoint(Vector3 point, Vector3 normal)
		{
			at = point;
			along = normal;
		}

		public Vector3 point { get { return at; } }
		public Vector3 normal { get { return along; } }
	}
}
