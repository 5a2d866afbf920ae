// Stand-in for the Unity engine: colliders, rigidbodies, trigger/collision messages and raycasts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public struct RaycastHit
	{
		internal Collider m_Collider;
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get { return m_Collider; } }
		public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }
		public Transform transform { get { Rigidbody r = rigidbody; return r != null ? r.transform : m_Collider != null ? m_Collider.transform : null; } }
	}

	public class Collision
	{
		/// <summary>
		/// Holds only the other collider and the relative velocity; unlike Unity's Collision, it
		/// carries no contact points or impulse.
		/// </summary>
		internal Collider m_Collider; internal Vector3 m_RelativeVelocity;
		public Collider collider { get { return m_Collider; } }
		public GameObject gameObject { get { return m_Collider != null ? m_Collider.gameObject : null; } }
		public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }
		public Transform transform { get { Rigidbody r = rigidbody; return r != null ? r.transform : m_Collider != null ? m_Collider.transform : null; } }
		public Vector3 relativeVelocity { get { return m_RelativeVelocity; } }
	}

	public class Collider : Component
	{
		bool m_enabled = true;
		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return m_gameObject.GetComponentInParent<Rigidbody>(); } }
		public Bounds bounds { get { Vector3 a, b; Shape().Aabb(out a, out b); Bounds r = new Bounds(); r.center = (a + b) * 0.5f; r.extents = (b - a) * 0.5f; return r; } }
		internal virtual Physics.Shape Shape() { return Physics.Shape.Capsule(transform.position, transform.position, 0); }
		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit(); float t; Vector3 n;
			if (!Shape().Ray(ray.origin, ray.direction, out t, out n) || t > maxDistance) return false;
			hit.m_Collider = this; hit.distance = t; hit.point = ray.origin + ray.direction * t; hit.normal = n;
			return true;
		}
		internal bool Live { get { return m_enabled && !m_destroyed && m_gameObject.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero, size = Vector3.one;
		internal override Physics.Shape Shape()
		{
			Transform t = transform; Vector3 s = t.lossyScale; Quaternion r = t.rotation;
			return Physics.Shape.Box(t.TransformPoint(center), r, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f);
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		internal override Physics.Shape Shape()
		{
			Transform t = transform; Vector3 s = t.lossyScale; Vector3 c = t.TransformPoint(center);
			return Physics.Shape.Capsule(c, c, radius * Mathf.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))));
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f, height = 2f;
		public int direction = 1;
		internal override Physics.Shape Shape()
		{
			Transform t = transform; Vector3 s = t.lossyScale; Vector3 c = t.TransformPoint(center);
			Vector3 ax = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
			float hs = Math.Abs(s[direction]), rs = Math.Max(Math.Abs(s[(direction + 1) % 3]), Math.Abs(s[(direction + 2) % 3]));
			float r = radius * rs, half = Math.Max(height * hs * 0.5f, r) - r;
			Vector3 d = t.rotation * ax * half;
			return Physics.Shape.Capsule(c - d, c + d, r);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic, useGravity = true;
		public float mass = 1f, drag, angularDrag = 0.05f;
		internal Vector3 m_accel;
		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic) return;
			float m = mass > 0 ? mass : 1f;
			switch (mode)
			{
				case ForceMode.Force: m_accel += f / m; break;
				case ForceMode.Acceleration: m_accel += f; break;
				case ForceMode.Impulse: velocity += f / m; break;
				default: velocity += f; break;
			}
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public const int DefaultRaycastLayers = ~4;

		// ---- shapes: a capsule (segment a-b, radius r; a sphere when a == b) or an oriented box ----
		internal struct Shape
		{
			public bool box; public Vector3 a, b, c, h; public float r; public Quaternion q;
			public static Shape Capsule(Vector3 a, Vector3 b, float r) { Shape s = new Shape(); s.a = a; s.b = b; s.r = r; s.c = (a + b) * 0.5f; return s; }
			public static Shape Box(Vector3 c, Quaternion q, Vector3 h) { Shape s = new Shape(); s.box = true; s.c = c; s.q = q; s.h = h; return s; }
			public void Aabb(out Vector3 mn, out Vector3 mx)
			{
				if (box)
				{
					Vector3 e = Vector3.zero;
					for (int i = 0; i < 3; i++) { Vector3 ax = Axis(i) * h[i]; e += new Vector3(Math.Abs(ax.x), Math.Abs(ax.y), Math.Abs(ax.z)); }
					mn = c - e; mx = c + e;
				}
				else { Vector3 rr = new Vector3(r, r, r); mn = Vector3.Min(a, b) - rr; mx = Vector3.Max(a, b) + rr; }
			}
			public Vector3 Axis(int i) { return q * (i == 0 ? Vector3.right : i == 1 ? Vector3.up : Vector3.forward); }
			public Vector3 BoxClosest(Vector3 p)
			{
				Vector3 l = Quaternion.Inverse(q) * (p - c);
				return c + q * new Vector3(Mathf.Clamp(l.x, -h.x, h.x), Mathf.Clamp(l.y, -h.y, h.y), Mathf.Clamp(l.z, -h.z, h.z));
			}
			// Distance from the point to the solid core (box, or the segment for capsules).
			public float CoreDist(Vector3 p) { return box ? (p - BoxClosest(p)).magnitude : (p - SegPoint(a, b, p)).magnitude; }
			public bool Ray(Vector3 o, Vector3 d, out float t, out Vector3 n)
			{
				t = 0; n = Vector3.zero;
				if (box)
				{
					Quaternion iq = Quaternion.Inverse(q);
					Vector3 lo = iq * (o - c), ld = iq * d;
					float t0 = float.NegativeInfinity, t1 = float.PositiveInfinity; int axis = -1; float sign = 0;
					for (int i = 0; i < 3; i++)
					{
						if (Math.Abs(ld[i]) < 1e-9f) { if (Math.Abs(lo[i]) > h[i]) return false; continue; }
						float ta = (-h[i] - lo[i]) / ld[i], tb = (h[i] - lo[i]) / ld[i];
						float sg = -1; if (ta > tb) { float x = ta; ta = tb; tb = x; sg = 1; }
						if (ta > t0) { t0 = ta; axis = i; sign = sg; }
						if (tb < t1) t1 = tb;
						if (t0 > t1) return false;
					}
					if (t0 < 0 || axis < 0) return false;
					t = t0; n = Axis(axis) * sign;
					return true;
				}
				if (CoreDist(o) < r) return false;
				float best = float.PositiveInfinity;
				Vector3 ab = b - a; float len = ab.magnitude;
				if (len > 1e-6f)
				{
					Vector3 u = ab / len, dp = d - Vector3.Dot(d, u) * u, m = (o - a) - Vector3.Dot(o - a, u) * u;
					float A = Vector3.Dot(dp, dp), B = 2 * Vector3.Dot(m, dp), C = Vector3.Dot(m, m) - r * r, disc = B * B - 4 * A * C;
					if (A > 1e-12f && disc >= 0)
					{
						float tc = (-B - (float)Math.Sqrt(disc)) / (2 * A), ax = Vector3.Dot(o + d * tc - a, u);
						if (tc >= 0 && ax >= 0 && ax <= len) best = tc;
					}
				}
				best = Math.Min(best, SphereRay(a, o, d)); best = Math.Min(best, SphereRay(b, o, d));
				if (float.IsPositiveInfinity(best)) return false;
				t = best; Vector3 hp = o + d * t; n = (hp - SegPoint(a, b, hp)).normalized;
				return true;
			}
			float SphereRay(Vector3 sc, Vector3 o, Vector3 d)
			{
				Vector3 m = o - sc; float B = Vector3.Dot(m, d), C = Vector3.Dot(m, m) - r * r, disc = B * B - C;
				if (disc < 0) return float.PositiveInfinity;
				float t = -B - (float)Math.Sqrt(disc);
				return t >= 0 ? t : float.PositiveInfinity;
			}
		}

		static Vector3 SegPoint(Vector3 a, Vector3 b, Vector3 p)
		{
			Vector3 ab = b - a; float l = ab.sqrMagnitude;
			return l < 1e-12f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / l);
		}
		// Smallest distance from the segment a-b to the core of s (convex along the segment, so a ternary search finds it).
		static float SegDist(Vector3 a, Vector3 b, Shape s, out Vector3 at)
		{
			float lo = 0, hi = 1;
			if ((b - a).sqrMagnitude > 1e-10f)
				for (int i = 0; i < 40; i++)
				{
					float m1 = lo + (hi - lo) / 3, m2 = hi - (hi - lo) / 3;
					if (s.CoreDist(a + (b - a) * m1) < s.CoreDist(a + (b - a) * m2)) hi = m2; else lo = m1;
				}
			at = a + (b - a) * ((lo + hi) * 0.5f);
			return s.CoreDist(at);
		}
		static bool Overlap(Shape x, Shape y)
		{
			if (!x.box) { Vector3 at; return SegDist(x.a, x.b, y, out at) <= x.r + (y.box ? 0 : y.r); }
			if (!y.box) return Overlap(y, x);
			Vector3 d = y.c - x.c;
			List<Vector3> axes = new List<Vector3>();
			for (int i = 0; i < 3; i++) { axes.Add(x.Axis(i)); axes.Add(y.Axis(i)); }
			for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) { Vector3 cr = Vector3.Cross(x.Axis(i), y.Axis(j)); if (cr.sqrMagnitude > 1e-8f) axes.Add(cr.normalized); }
			foreach (Vector3 l in axes)
			{
				float rx = 0, ry = 0;
				for (int i = 0; i < 3; i++) { rx += Math.Abs(Vector3.Dot(x.Axis(i), l)) * x.h[i]; ry += Math.Abs(Vector3.Dot(y.Axis(i), l)) * y.h[i]; }
				if (Math.Abs(Vector3.Dot(d, l)) > rx + ry) return false;
			}
			return true;
		}

		// ---- queries ----
		static List<Collider> LiveColliders()
		{
			List<Collider> l = new List<Collider>();
			foreach (GameObject g in GameObject.all)
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.m_components) { Collider col = c as Collider; if (col != null && col.Live) l.Add(col); }
			}
			return l;
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 d = direction.normalized;
			if (d.sqrMagnitude < 1e-12f) return hits.ToArray();
			foreach (Collider c in LiveColliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				RaycastHit h;
				if (c.Raycast(new Ray(origin, d), out h, maxDistance)) hits.Add(h);
			}
			// Hits come back sorted by distance, nearest first, unlike Unity, whose RaycastAll
			// returns them in no set order.
			hits.Sort((p, r) => p.distance.CompareTo(r.distance));
			return hits.ToArray();
		}
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return RaycastAll(ray.origin, ray.direction, maxDistance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit[] all = RaycastAll(origin, direction, maxDistance, layerMask);
			hitInfo = all.Length > 0 ? all[0] : new RaycastHit();
			return all.Length > 0;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance, layerMask); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask); }

		// ---- simulation: bodies, then the contact pass ----
		class Pair { public Collider a, b; public bool trigger; }
		static Dictionary<long, Pair> pairs = new Dictionary<long, Pair>();
		static long Key(Collider a, Collider b) { int x = Math.Min(a.m_id, b.m_id), y = Math.Max(a.m_id, b.m_id); return ((long)x << 32) | (uint)y; }

		internal static void Simulate(float dt)
		{
			List<Collider> cols = LiveColliders();
			int n = cols.Count;
			Vector3[] mn = new Vector3[n], mx = new Vector3[n]; Rigidbody[] rbs = new Rigidbody[n];
			for (int i = 0; i < n; i++) { cols[i].Shape().Aabb(out mn[i], out mx[i]); rbs[i] = cols[i].attachedRigidbody; }
			foreach (GameObject g in GameObject.all.ToArray())
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.m_components) { Rigidbody rb = c as Rigidbody; if (rb != null && !rb.m_destroyed) Move(rb, dt, cols, rbs, mn, mx); }
			}
			Shape[] sh = new Shape[n];
			for (int i = 0; i < n; i++) { sh[i] = cols[i].Shape(); sh[i].Aabb(out mn[i], out mx[i]); }
			Dictionary<long, Pair> now = new Dictionary<long, Pair>();
			bool[] trg = new bool[n], dyn = new bool[n];
			int[] order = new int[n]; float[] keys = new float[n];
			for (int i = 0; i < n; i++) { trg[i] = cols[i].isTrigger; dyn[i] = (object)rbs[i] != null; order[i] = i; keys[i] = mn[i].x; }
			Array.Sort(keys, order);
			for (int oi = 0; oi < n; oi++)
			{
				int i = order[oi];
				for (int oj = oi + 1; oj < n && keys[oj] <= mx[i].x; oj++)
				{
					int j = order[oj];
					bool trig = trg[i] || trg[j];
					// A pair counts when either collider is a trigger or either has any Rigidbody,
					// kinematic or not. Unlike Unity, triggers fire here with no Rigidbody on
					// either side, and two kinematic bodies, or a kinematic body and a static
					// collider, still exchange collision messages.
					if (!trig && !dyn[i] && !dyn[j]) continue;
					if (mn[i].y > mx[j].y || mn[j].y > mx[i].y || mn[i].z > mx[j].z || mn[j].z > mx[i].z) continue;
					Collider a = cols[i], b = cols[j];
					if ((object)a.m_gameObject == b.m_gameObject || (dyn[i] && (object)rbs[i] == rbs[j])) continue;
					long k = Key(a, b);
					if (!Overlap(sh[i], sh[j])) continue;
					now[k] = new Pair { a = a, b = b, trigger = trig };
				}
			}
			Dictionary<long, Pair> before = pairs;
			pairs = now;
			foreach (KeyValuePair<long, Pair> kv in now)
			{
				Pair old; bool stay = before.TryGetValue(kv.Key, out old) && old.trigger == kv.Value.trigger;
				Send(kv.Value, stay ? "Stay" : "Enter");
			}
			foreach (KeyValuePair<long, Pair> kv in before)
				if (!now.ContainsKey(kv.Key) && kv.Value.a.Live && kv.Value.b.Live) Send(kv.Value, "Exit");
		}

		static void Send(Pair p, string phase)
		{
			if (p.trigger) { Deliver(p.a, "OnTrigger" + phase, p.b); Deliver(p.b, "OnTrigger" + phase, p.a); return; }
			Deliver(p.a, "OnCollision" + phase, MakeCollision(p.a, p.b));
			Deliver(p.b, "OnCollision" + phase, MakeCollision(p.b, p.a));
		}
		static Collision MakeCollision(Collider self, Collider other)
		{
			Rigidbody ra = self.attachedRigidbody, rb = other.attachedRigidbody;
			return new Collision { m_Collider = other, m_RelativeVelocity = (rb != null ? rb.velocity : Vector3.zero) - (ra != null ? ra.velocity : Vector3.zero) };
		}
		static void Deliver(Collider self, string msg, object arg)
		{
			if (self.m_destroyed || self.m_gameObject.m_destroyed) return;
			Rigidbody rb = self.attachedRigidbody;
			self.m_gameObject.Deliver(msg, arg);
			if (rb != null && rb.m_gameObject != self.m_gameObject) rb.m_gameObject.Deliver(msg, arg);
		}

		/// <summary>
		/// Integrates velocity and position with no collision response. The only blocking is
		/// landing on a collider's top while moving down, so bodies pass through walls, ceilings
		/// and each other sideways, unlike Unity's solver, which pushes overlapping bodies apart.
		/// </summary>
		static void Move(Rigidbody rb, float dt, List<Collider> cols, Rigidbody[] rbs, Vector3[] mn, Vector3[] mx)
		{
			if (rb.isKinematic) { rb.m_accel = Vector3.zero; return; }
			Vector3 v = rb.velocity + rb.m_accel * dt + (rb.useGravity ? gravity * dt : Vector3.zero);
			rb.m_accel = Vector3.zero;
			v *= Mathf.Clamp01(1f - rb.drag * dt);
			Vector3 delta = v * dt;
			int n = cols.Count;
			if (delta.y < 0)
			{
				bool any = false; float lox = 0, loy = 0, loz = 0, hix = 0, hiz = 0;
				for (int i = 0; i < n; i++)
				{
					if ((object)rbs[i] != rb || cols[i].isTrigger) continue;
					if (!any) { lox = mn[i].x; loy = mn[i].y; loz = mn[i].z; hix = mx[i].x; hiz = mx[i].z; any = true; }
					else { lox = Math.Min(lox, mn[i].x); loy = Math.Min(loy, mn[i].y); loz = Math.Min(loz, mn[i].z); hix = Math.Max(hix, mx[i].x); hiz = Math.Max(hiz, mx[i].z); }
				}
				if (any)
				{
					float bottom = loy, newBottom = bottom + delta.y, best = float.NegativeInfinity;
					lox += delta.x; hix += delta.x; loz += delta.z; hiz += delta.z;
					for (int i = 0; i < n; i++)
					{
						float top = mx[i].y;
						if (top < newBottom - 1e-4f || top > bottom + 0.1f || top <= best) continue;
						if (mn[i].x >= hix || mx[i].x <= lox || mn[i].z >= hiz || mx[i].z <= loz) continue;
						if ((object)rbs[i] == rb || cols[i].isTrigger) continue;
						best = top;
					}
					if (!float.IsNegativeInfinity(best)) { delta.y = best - bottom; v.y = 0; }
				}
			}
			rb.velocity = v;
			rb.transform.position += delta;
			Vector3 w = rb.angularVelocity * Mathf.Clamp01(1f - rb.angularDrag * dt);
			rb.angularVelocity = w;
			if (w.sqrMagnitude > 1e-10f) rb.transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * rb.transform.rotation;
		}
	}
}
