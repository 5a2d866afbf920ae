// Stand-in for the Unity engine: Component and Behaviour (with the engine hooks for engine-side components).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;
		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
		public override string name { get { return m_gameObject != null ? m_gameObject.name : m_name; } set { if (m_gameObject != null) m_gameObject.name = value; else m_name = value; } }

		public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
		public Component GetComponent(Type t) { return m_gameObject.GetComponent(t); }
		public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
		public Component[] GetComponents(Type t) { return m_gameObject.GetComponents(t); }
		public void GetComponents<T>(List<T> results) { m_gameObject.GetComponents(results); }
		public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type t) { return m_gameObject.GetComponentInChildren(t, false); }
		public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }
		public Component GetComponentInParent(Type t) { return m_gameObject.GetComponentInParent(t); }
		public bool CompareTag(string t) { return m_gameObject.CompareTag(t); }
		public void SendMessage(string method) { m_gameObject.SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { m_gameObject.SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions o) { m_gameObject.SendMessage(method, null, o); }
		public void SendMessage(string method, object value, SendMessageOptions o) { m_gameObject.SendMessage(method, value, o); }

		// Engine hooks for engine-side components (contract).
		internal virtual void EngineOnEnable() { }
		internal virtual void EngineOnDisable() { }
		internal virtual void EngineUpdate() { }
		internal virtual void EngineOnDestroy() { }

		// Core lifecycle: the object became active / inactive in the hierarchy, or the component is being destroyed.
		internal virtual bool Running { get { return m_gameObject.activeInHierarchy; } }
		internal virtual void Activate() { EngineOnEnable(); }
		internal virtual void Deactivate() { EngineOnDisable(); }
		internal virtual void Destroyed() { if (m_gameObject.activeInHierarchy) EngineOnDisable(); EngineOnDestroy(); }
	}

	public class Behaviour : Component
	{
		internal bool m_enabled = true;
		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				if (m_gameObject == null || !m_gameObject.activeInHierarchy || m_destroyed) return;
				if (value) Enabled(); else Disabled();
			}
		}
		public bool isActiveAndEnabled { get { return m_enabled && m_gameObject.activeInHierarchy; } }
		internal override bool Running { get { return m_enabled && m_gameObject.activeInHierarchy; } }
		internal virtual void Enabled() { EngineOnEnable(); }
		internal virtual void Disabled() { EngineOnDisable(); }
		internal override void Activate() { if (m_enabled) Enabled(); }
		internal override void Deactivate() { if (m_enabled) Disabled(); }
		internal override void Destroyed() { if (Running) Disabled(); EngineOnDestroy(); }
	}
}
