// Stand-in for the Unity engine: UnityEngine.Object (fake null, Instantiate with reference remapping, Destroy, Find).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal int m_id = ++nextId;
		internal bool m_destroyed, m_destroyQueued;
		internal string m_name = "";
		public virtual string name { get { return m_name; } set { m_name = value; } }
		public int GetInstanceID() { return m_id; }

		internal static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }
		public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o == null ? m_destroyed : o is Object && this == (Object)o; }
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// ---- Destroy ----
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			if (t > 0) { Engine.timedDestroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); return; }
			if (obj.m_destroyQueued) return;
			obj.m_destroyQueued = true; Engine.pendingDestroys.Add(obj);
		}
		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		/// <summary>
		/// allowAssets is ignored in this stub; in Unity it must be true to destroy an asset, which
		/// otherwise gives an error.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowAssets) { Engine.DestroyNow(obj); }

		// ---- Find ----
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] a = FindObjectsOfType(typeof(T)); T[] r = new T[a.Length];
			for (int i = 0; i < a.Length; i++) r[i] = (T)a[i];
			return r;
		}
		public static Object FindObjectOfType(Type t) { Object[] a = FindObjectsOfType(t); return a.Length > 0 ? a[0] : null; }
		public static Object[] FindObjectsOfType(Type t)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject g in GameObject.all)
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				if (t.IsInstanceOfType(g)) { r.Add(g); continue; }
				foreach (Component c in g.m_components)
					if (!c.m_destroyed && t.IsInstanceOfType(c)) r.Add(c);
			}
			return r.ToArray();
		}

		// ---- Instantiate ----
		public static Object Instantiate(Object original) { return Clone(original, null, false, null); }
		public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, false, null); }
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) { return Clone(original, parent, worldPositionStays, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, null, false, new Pose(position, rotation)); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Clone(original, parent, false, new Pose(position, rotation)); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent, false, null); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Clone(original, parent, worldPositionStays, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, null, false, new Pose(position, rotation)); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Clone(original, parent, false, new Pose(position, rotation)); }

		class Pose { public Vector3 p; public Quaternion r; public Pose(Vector3 p, Quaternion r) { this.p = p; this.r = r; } }

		static Object Clone(Object original, Transform parent, bool worldStays, Pose pose)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (src == null)
			{
				// An object that is neither a GameObject nor a Component is copied shallowly here,
				// so its arrays, lists and other reference fields stay shared with the original;
				// Unity copies its serialized data instead.
				Object copy = (Object)original.MemberwiseClone();
				copy.m_id = ++nextId; copy.m_name = original.m_name + "(Clone)"; copy.m_destroyQueued = false;
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<GameObject> made = new List<GameObject>();
			GameObject root = CloneTree(src, map, made);
			root.m_name = src.m_name + "(Clone)";
			foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
				if (kv.Key is Component && kv.Key.GetType() != typeof(Transform)) CopyFields(kv.Key, kv.Value, map);
			Transform rt = root.transform, st = src.transform;
			if (parent == null || worldStays) { rt.position = st.position; rt.rotation = st.rotation; }
			if (parent != null) rt.SetParent(parent, worldStays);
			if (pose != null) { rt.position = pose.p; rt.rotation = pose.r; }
			foreach (GameObject g in made) { g.m_registered = true; GameObject.all.Add(g); }
			if (root.activeInHierarchy) root.ActivateTree();
			return map[original] as Object;
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<GameObject> made)
		{
			GameObject g = new GameObject(src.m_name, false);
			g.m_tag = src.m_tag; g.layer = src.layer; g.m_active = src.m_active;
			made.Add(g); map[src] = g;
			foreach (Component c in src.m_components)
			{
				if (c.m_destroyed) continue;
				Component n;
				if (c is Transform)
				{
					if (c.GetType() != typeof(Transform)) g.ReplaceTransform((Transform)Activator.CreateInstance(c.GetType(), true));
					n = g.transform; Transform a = (Transform)c;
					n.transform.m_localPosition = a.m_localPosition; n.transform.m_localRotation = a.m_localRotation; n.transform.m_localScale = a.m_localScale;
				}
				else
				{
					n = (Component)Activator.CreateInstance(c.GetType(), true);
					n.m_gameObject = g; g.m_components.Add(n);
				}
				n.m_name = c.m_name;
				if (n is Behaviour) ((Behaviour)n).m_enabled = ((Behaviour)c).m_enabled;
				map[c] = n;
			}
			foreach (Transform ch in src.transform.m_children)
			{
				if (ch.gameObject.m_destroyed) continue;
				GameObject cg = CloneTree(ch.gameObject, map, made);
				cg.transform.m_parent = g.transform; g.transform.m_children.Add(cg.transform);
			}
			return g;
		}

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		internal static FieldInfo[] CopyableFields(Type t)
		{
			FieldInfo[] r;
			if (fieldCache.TryGetValue(t, out r)) return r;
			List<FieldInfo> l = new List<FieldInfo>();
			// Collects every instance field, public or private, with or without SerializeField,
			// from the concrete type down to the engine base types. Unity's Instantiate copies
			// only serialized fields and leaves the rest at their defaults.
			for (Type b = t; b != null && b != typeof(Object) && b != typeof(Component) && b != typeof(Behaviour) && b != typeof(MonoBehaviour) && b != typeof(Transform); b = b.BaseType)
				foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					l.Add(f);
			r = l.ToArray(); fieldCache[t] = r;
			return r;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in CopyableFields(from.GetType())) f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v is Delegate || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			object m;
			if (map.TryGetValue(v, out m)) return m;
			if (v is Object) return v;
			Type t = v.GetType();
			if (t.IsValueType) return v;
			if (v is Array)
			{
				Array a = (Array)v, n = (Array)a.Clone();
				map[v] = n;
				if (!t.GetElementType().IsPrimitive) for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList a = (IList)v, n = (IList)Activator.CreateInstance(t);
				map[v] = n;
				foreach (object o in a) n.Add(Remap(o, map));
				return n;
			}
			if ((t.IsSerializable || t.Assembly == typeof(Object).Assembly) && t.Namespace != "System" && !t.Namespace.StartsWithOrdinal("System."))
			{
				object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				map[v] = n;
				for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
					foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(n, Remap(f.GetValue(v), map));
				return n;
			}
			// A type not handled above, such as a dictionary, is shared with the original rather
			// than copied. Unity does not serialize such fields, so they would not carry over.
			return v;
		}
	}

	static class StringExt
	{
		public static bool StartsWithOrdinal(this string s, string p) { return s != null && s.StartsWith(p, StringComparison.Ordinal); }
	}
}
