// Stand-in for the Unity engine: the frame loop (PlayerLoop.Step/Run), Time, and the engine's internal bookkeeping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static float m_deltaTime, m_time, m_unscaledTime, m_fixedTime;
		internal static bool m_inFixed;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get { return m_inFixed ? fixedDeltaTime : m_deltaTime; } }
		/// <summary>
		/// Always the fixed 0.02 frame step, not measured frame time as in Unity.
		/// </summary>
		public static float unscaledDeltaTime { get { return PlayerLoop.FrameTime; } }
		public static float time { get { return m_inFixed ? m_fixedTime : m_time; } }
		public static float fixedTime { get { return m_fixedTime; } }
		public static float unscaledTime { get { return m_unscaledTime; } }
		/// <summary>
		/// Advances only by 0.02 per Step, so it counts simulated frames rather than the wall clock
		/// that Unity's realtimeSinceStartup measures.
		/// </summary>
		public static float realtimeSinceStartup { get { return m_unscaledTime; } }
		public static int frameCount { get; internal set; }
	}

	// Engine extra (not in Unity's API): the host and tests drive frames with it.
	public static class PlayerLoop
	{
		public const float FrameTime = 0.02f;
		static float fixedAccum;

		public static void Run(float seconds) { int n = (int)Math.Round(seconds / FrameTime); for (int i = 0; i < n; i++) Step(); }

		public static void Step()
		{
			Time.frameCount++;
			Time.m_unscaledTime += FrameTime;
			Time.m_deltaTime = FrameTime * Math.Max(0f, Time.timeScale);
			Time.m_time += Time.m_deltaTime;
			Engine.RunStarts();
			fixedAccum += Time.m_deltaTime;
			int steps = 0;
			while (Time.timeScale > 0 && Time.fixedDeltaTime > 0 && fixedAccum >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedAccum -= Time.fixedDeltaTime;
				if (++steps > 10) { fixedAccum = 0; break; }
				Time.m_fixedTime += Time.fixedDeltaTime;
				Time.m_inFixed = true;
				try
				{
					Engine.CallAll("FixedUpdate");
					Physics.Simulate(Time.fixedDeltaTime);
				}
				finally { Time.m_inFixed = false; }
			}
			Engine.RunStarts();
			Engine.CallAll("Update");
			Engine.RunInvokes();
			Engine.RunCoroutines();
			Engine.CallAll("LateUpdate");
			Engine.RunEngineUpdates();
			Engine.EndOfFrame();
		}
	}

	internal static class Engine
	{
		internal class InvokeEntry { public MonoBehaviour owner; public string method; public double at; public float rate; public bool cancelled; }
		internal static readonly List<Object> pendingDestroys = new List<Object>();
		internal static readonly List<KeyValuePair<float, Object>> timedDestroys = new List<KeyValuePair<float, Object>>();
		internal static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string where = "";
			if (e.StackTrace != null) { string[] l = e.StackTrace.Split('\n'); where = " " + l[0].Trim(); }
			// Exceptions go to standard error with only the type, the message and the first stack
			// line, not to Unity's log.
			Console.Error.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + where);
		}
		internal static void Safe(Action a) { try { a(); } catch (Exception e) { Report(e); } }

		// ---- messages by reflection ----
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
		static MethodInfo[] Methods(Type t, string name)
		{
			Dictionary<string, MethodInfo[]> d;
			if (!methods.TryGetValue(t, out d)) methods[t] = d = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] r;
			if (d.TryGetValue(name, out r)) return r;
			List<MethodInfo> l = new List<MethodInfo>();
			for (Type b = t; b != null && b != typeof(MonoBehaviour) && l.Count == 0; b = b.BaseType)
				foreach (MethodInfo m in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) l.Add(m);
			d[name] = r = l.ToArray();
			return r;
		}
		internal static MethodInfo FindMethod(Type t, string name, int preferArgs)
		{
			MethodInfo best = null;
			foreach (MethodInfo m in Methods(t, name)) if (best == null || m.GetParameters().Length == preferArgs) best = m;
			return best;
		}
		internal static bool Has(MonoBehaviour mb, string name) { return Methods(mb.GetType(), name).Length > 0; }

		// Calls the named method (with value when it takes one); true when the behaviour has it.
		internal static bool Message(MonoBehaviour mb, string name, object value, bool withValue)
		{
			MethodInfo zero = null, one = null;
			foreach (MethodInfo m in Methods(mb.GetType(), name))
			{
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 0) zero = m;
				else if (value == null ? !p[0].ParameterType.IsValueType || withValue : p[0].ParameterType.IsInstanceOfType(value)) one = m;
			}
			MethodInfo best = withValue ? one ?? zero : zero ?? one;
			if (best == null) return false;
			try
			{
				object[] args = null;
				if (best.GetParameters().Length == 1)
				{
					Type pt = best.GetParameters()[0].ParameterType;
					args = new object[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
				}
				object r = best.Invoke(mb, args);
				IEnumerator e = r as IEnumerator;
				if (e != null && mb.m_gameObject.activeInHierarchy && !mb.m_destroyed) StartCoroutine(mb, e, name);
			}
			catch (Exception ex) { Report(ex); }
			return true;
		}
		internal static void Call(MonoBehaviour mb, string name) { Message(mb, name, null, false); }

		internal static void CallAll(string name)
		{
			GameObject[] objs = GameObject.all.ToArray();
			foreach (GameObject g in objs)
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.m_components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.m_destroyed || !mb.m_started || !mb.Running) continue;
					if (Has(mb, name)) Call(mb, name);
				}
			}
		}

		internal static void RunStarts()
		{
			while (startQueue.Count > 0)
			{
				MonoBehaviour[] q = startQueue.ToArray();
				startQueue.Clear();
				foreach (MonoBehaviour mb in q)
				{
					mb.m_startQueued = false;
					if (mb.m_destroyed || mb.m_started || !mb.Running) continue;
					mb.m_started = true;
					Call(mb, "Start");
				}
			}
		}

		internal static void RunEngineUpdates()
		{
			foreach (GameObject g in GameObject.all.ToArray())
			{
				if (g.m_destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.m_components.ToArray())
					if (!c.m_destroyed && c.Running) Safe(c.EngineUpdate);
			}
		}

		internal static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (e.cancelled || e.owner.m_destroyed || e.at > Time.time + 1e-4) continue;
				if (e.rate > 0) e.at += e.rate; else e.cancelled = true;
				if (!Message(e.owner, e.method, null, false)) Console.Error.WriteLine("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
			}
			invokes.RemoveAll(e => e.cancelled || e.owner.m_destroyed);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e, string name)
		{
			if (e == null) return null;
			if (owner.m_destroyed || !owner.m_gameObject.activeInHierarchy)
			{
				Console.Error.WriteLine("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, root = e, methodName = name };
			c.stack.Push(e);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				if (c.stack.Count == 0) { c.done = true; return; }
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Report(ex); c.done = true; return; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				c.wait = y; c.yieldFrame = Time.frameCount;
				if (y is WaitForSeconds) c.until = Time.time + ((WaitForSeconds)y).m_Seconds;
				if (y is WaitForSecondsRealtime) c.until = Time.unscaledTime + ((WaitForSecondsRealtime)y).m_Seconds;
				return;
			}
		}

		static bool Ready(Coroutine c)
		{
			object w = c.wait;
			if (c.yieldFrame >= Time.frameCount) return false;
			if (w is WaitForSeconds) return Time.time >= c.until - 1e-4;
			if (w is WaitForSecondsRealtime) return Time.unscaledTime >= c.until - 1e-4;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			// Any other yielded value, null included, resumes on the next frame's coroutine pass
			// after Update. Unity instead resumes its end-of-frame and fixed-update waits at those
			// points in the frame.
			return true;
		}

		internal static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.owner.m_destroyed) { c.done = true; continue; }
				if (Ready(c)) Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- destruction ----
		internal static void DestroyNow(Object o)
		{
			if (Object.IsNull(o)) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				Transform t = g.transform;
				if (g.m_registered && g.activeInHierarchy) g.DeactivateTree();
				DestroyTree(g);
				if (t.m_parent != null) { t.m_parent.m_children.Remove(t); t.m_parent = null; }
				GameObject.all.RemoveAll(x => x.m_destroyed);
				return;
			}
			Component c = o as Component;
			if (c != null)
			{
				// Destroying a Transform here destroys its whole GameObject, unlike Unity, which
				// refuses and logs an error.
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				Safe(c.Destroyed);
				c.m_destroyed = true;
				c.m_gameObject.m_components.Remove(c);
				return;
			}
			o.m_destroyed = true;
		}

		static void DestroyTree(GameObject g)
		{
			foreach (Transform ch in g.transform.m_children.ToArray()) DestroyTree(ch.m_gameObject);
			foreach (Component c in g.m_components.ToArray())
			{
				if (c.m_destroyed) continue;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null)
				{
					if (mb.m_awoken) Call(mb, "OnDestroy");
					mb.EngineOnDestroy(); mb.CancelInvoke(); mb.StopAllCoroutines();
				}
				else Safe(c.EngineOnDestroy);
				c.m_destroyed = true;
			}
			g.m_destroyed = true;
		}

		internal static void EndOfFrame()
		{
			for (int i = timedDestroys.Count - 1; i >= 0; i--)
				if (timedDestroys[i].Key <= Time.time + 1e-4f) { Object o = timedDestroys[i].Value; timedDestroys.RemoveAt(i); Object.Destroy(o); }
			while (pendingDestroys.Count > 0)
			{
				Object[] a = pendingDestroys.ToArray();
				pendingDestroys.Clear();
				foreach (Object o in a) DestroyNow(o);
			}
			SceneManagement.SceneManager.SwitchIfDue();
		}
	}
}
