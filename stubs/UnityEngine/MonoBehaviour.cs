// Stand-in for the Unity engine: MonoBehaviour (lifecycle messages, Invoke, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken, m_started, m_startQueued;

		internal override void Activate()
		{
			if (!m_awoken)
			{
				m_awoken = true;
				Engine.Call(this, "Awake");
				if (m_destroyed || !m_gameObject.activeInHierarchy) return;
			}
			if (m_enabled) Enabled();
		}
		internal override void Enabled()
		{
			if (!m_awoken) return;
			Engine.Call(this, "OnEnable");
			EngineOnEnable();
			if (!m_started && !m_startQueued) { m_startQueued = true; Engine.startQueue.Add(this); }
		}
		internal override void Disabled() { if (m_awoken) { Engine.Call(this, "OnDisable"); EngineOnDisable(); } }
		internal override void Destroyed()
		{
			if (m_awoken && Running) Disabled();
			if (m_awoken) Engine.Call(this, "OnDestroy");
			EngineOnDestroy();
			CancelInvoke(); StopAllCoroutines();
		}

		public static void print(object message) { Debug.Log(message); }

		// ---- Invoke ----
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			if (m_destroyed) return;
			Engine.invokes.Add(new Engine.InvokeEntry { owner = this, method = methodName, at = Time.time + Math.Max(0f, time), rate = repeatRate });
		}
		public void CancelInvoke() { foreach (Engine.InvokeEntry e in Engine.invokes) if (e.owner == (object)this) e.cancelled = true; }
		public void CancelInvoke(string methodName) { foreach (Engine.InvokeEntry e in Engine.invokes) if (e.owner == (object)this && e.method == methodName) e.cancelled = true; }
		public bool IsInvoking() { foreach (Engine.InvokeEntry e in Engine.invokes) if (e.owner == (object)this && !e.cancelled) return true; return false; }
		public bool IsInvoking(string methodName) { foreach (Engine.InvokeEntry e in Engine.invokes) if (e.owner == (object)this && !e.cancelled && e.method == methodName) return true; return false; }

		// ---- coroutines ----
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName, value != null ? 1 : 0);
			if (m == null) { Console.Error.WriteLine("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			IEnumerator e = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null) as IEnumerator;
			return e == null ? null : Engine.StartCoroutine(this, e, methodName);
		}
		public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in Engine.coroutines) if (c.owner == (object)this && c.root == routine) c.done = true; }
		public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == (object)this) routine.done = true; }
		public void StopCoroutine(string methodName) { foreach (Coroutine c in Engine.coroutines) if (c.owner == (object)this && c.methodName == methodName) c.done = true; }
		public void StopAllCoroutines() { foreach (Coroutine c in Engine.coroutines) if (c.owner == (object)this) c.done = true; }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal double until;
		internal int yieldFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	// Waits in unscaled time, so it ends while timeScale is 0.
	public sealed class WaitForSecondsRealtime : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSecondsRealtime(float time) { m_Seconds = time; }
	}
}
