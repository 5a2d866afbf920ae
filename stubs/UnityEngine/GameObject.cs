// Stand-in for the Unity engine: GameObject (registry of live objects, activation, components, messages, Find).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> m_components = new List<Component>();
		internal Transform m_transform;
		internal bool m_active = true, m_registered;
		internal string m_tag = "Untagged";
		/// <summary>
		/// Any int is accepted here, whereas Unity rejects layers outside 0 to 31 with an error.
		/// </summary>
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true) { foreach (Type t in components) AddComponent(t); }
		internal GameObject(string name, bool register)
		{
			m_name = name ?? "";
			m_transform = new Transform(); m_transform.m_gameObject = this; m_components.Add(m_transform);
			if (register) { m_registered = true; all.Add(this); }
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity throws a UnityException for a tag
		/// that is not defined in the project.
		/// </summary>
		public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
		/// <summary>
		/// This is a plain string comparison, whereas Unity logs an error and returns false when
		/// the tag is not defined in the project.
		/// </summary>
		public bool CompareTag(string t) { return m_tag == t; }
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy { get { return m_active && !m_destroyed && (m_transform.m_parent == null || m_transform.m_parent.m_gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (m_active == value || m_destroyed) return;
			bool was = activeInHierarchy; m_active = value;
			if (!m_registered || was == activeInHierarchy) return;
			if (value) ActivateTree(); else DeactivateTree();
		}

		internal void ActivateTree()
		{
			foreach (Component c in m_components.ToArray())
			{
				if (!activeInHierarchy) return;
				if (!c.m_destroyed) Engine.Safe(c.Activate);
			}
			foreach (Transform ch in m_transform.m_children.ToArray())
				if (ch.m_gameObject.m_active && activeInHierarchy) ch.m_gameObject.ActivateTree();
		}

		internal void DeactivateTree()
		{
			foreach (Component c in m_components.ToArray())
			{
				if (c.m_destroyed) continue;
				Engine.Safe(c.Deactivate);
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) mb.StopAllCoroutines();
			}
			foreach (Transform ch in m_transform.m_children.ToArray())
				if (ch.m_gameObject.m_active) ch.m_gameObject.DeactivateTree();
		}

		// ---- components ----
		public T GetComponent<T>()
		{
			foreach (Component c in m_components) if (!c.m_destroyed && c is T) return (T)(object)c;
			return default(T);
		}
		public Component GetComponent(Type t)
		{
			foreach (Component c in m_components) if (!c.m_destroyed && t.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>() { List<T> l = new List<T>(); GetComponents(l); return l.ToArray(); }
		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (Component c in m_components) if (!c.m_destroyed && c is T) results.Add((T)(object)c);
		}
		public Component[] GetComponents(Type t)
		{
			List<Component> l = new List<Component>();
			foreach (Component c in m_components) if (!c.m_destroyed && t.IsInstanceOfType(c)) l.Add(c);
			return l.ToArray();
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return default(T);
			T r = GetComponent<T>();
			if (r != null) return r;
			foreach (Transform ch in m_transform.m_children)
			{
				r = ch.m_gameObject.GetComponentInChildren<T>(includeInactive);
				if (r != null) return r;
			}
			return default(T);
		}
		public Component GetComponentInChildren(Type t) { return GetComponentInChildren(t, false); }
		public Component GetComponentInChildren(Type t, bool includeInactive)
		{
			foreach (Component c in GetComponentsInChildren<Component>(includeInactive)) if (t.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> l = new List<T>(); CollectChildren(l, includeInactive); return l.ToArray(); }
		void CollectChildren<T>(List<T> l, bool inactive)
		{
			if (!inactive && !activeInHierarchy) return;
			foreach (Component c in m_components) if (!c.m_destroyed && c is T) l.Add((T)(object)c);
			foreach (Transform ch in m_transform.m_children) ch.m_gameObject.CollectChildren(l, inactive);
		}
		public T GetComponentInParent<T>()
		{
			for (Transform t = m_transform; t != null; t = t.m_parent)
			{
				if (!t.m_gameObject.activeInHierarchy) continue;
				T r = t.m_gameObject.GetComponent<T>();
				if (r != null) return r;
			}
			return default(T);
		}
		public Component GetComponentInParent(Type type)
		{
			for (Transform t = m_transform; t != null; t = t.m_parent)
			{
				if (!t.m_gameObject.activeInHierarchy) continue;
				Component r = t.m_gameObject.GetComponent(type);
				if (r != null) return r;
			}
			return null;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			foreach (RequireComponent rq in t.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type need in new Type[] { rq.m_Type0, rq.m_Type1 })
					if (need != null && GetComponent(need) == null) AddComponent(need);
			Component c = (Component)Activator.CreateInstance(t, true);
			if (c is Transform) { ReplaceTransform((Transform)c); return c; }
			c.m_gameObject = this; m_components.Add(c);
			if (m_registered && activeInHierarchy) Engine.Safe(c.Activate);
			return c;
		}

		internal void ReplaceTransform(Transform n)
		{
			Transform o = m_transform;
			n.m_gameObject = this; n.m_localPosition = o.m_localPosition; n.m_localRotation = o.m_localRotation; n.m_localScale = o.m_localScale;
			n.m_parent = o.m_parent; n.m_children = o.m_children;
			foreach (Transform ch in n.m_children) ch.m_parent = n;
			if (n.m_parent != null) n.m_parent.m_children[n.m_parent.m_children.IndexOf(o)] = n;
			m_components[m_components.IndexOf(o)] = n; m_transform = n; o.m_destroyed = true;
			if (m_registered && activeInHierarchy) Engine.Safe(n.Activate);
		}

		// ---- messages ----
		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions o) { SendMessage(method, null, o); }
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			// A missing receiver is written to standard error here rather than through Unity's
			// Debug.LogError.
			if (!Deliver(method, value) && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + method + " has no receiver! (" + name + ")");
		}
		internal bool Deliver(string method, object value)
		{
			bool got = false;
			foreach (Component c in m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_destroyed) continue;
				if (Engine.Message(mb, method, value, true)) got = true;
			}
			return got;
		}
		// ---- find ----
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.IndexOf('/') >= 0)
			{
				string[] parts = name.TrimStart('/').Split(new char[] { '/' }, 2);
				foreach (GameObject g in all)
				{
					if (g.m_destroyed || g.m_transform.m_parent != null || g.m_name != parts[0]) continue;
					Transform t = parts.Length > 1 ? g.m_transform.Find(parts[1]) : g.m_transform;
					if (t != null && t.m_gameObject.activeInHierarchy) return t.m_gameObject;
				}
				return null;
			}
			foreach (GameObject g in all) if (!g.m_destroyed && g.m_name == name && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag simply finds nothing here, whereas Unity throws a UnityException
			// for it.
			foreach (GameObject g in all) if (!g.m_destroyed && g.m_tag == tag && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> l = new List<GameObject>();
			// An undefined tag gives an empty array here rather than Unity's UnityException.
			foreach (GameObject g in all) if (!g.m_destroyed && g.m_tag == tag && g.activeInHierarchy) l.Add(g);
			return l.ToArray();
		}
	}
}
