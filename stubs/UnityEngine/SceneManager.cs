// Stand-in for the Unity engine: UnityEngine.SceneManagement (scene switching through registered builders) and AsyncOperation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_done;
		internal bool m_allow = true;
		public bool isDone { get { return m_done; } }
		/// <summary>
		/// progress reads 0.9 from the request until the switch, then 1. In Unity it rises from 0
		/// toward 0.9 while the scene loads.
		/// </summary>
		public float progress { get { return m_done ? 1f : 0.9f; } }
		public bool allowSceneActivation { get { return m_allow; } set { m_allow = value; } }

	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_name; internal int m_index;
		public string name { get { return m_name; } }
		public int buildIndex { get { return m_index; } }
	}

	public static class SceneManager
	{
		static readonly List<string> names = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static Scene active = new Scene { m_name = "", m_index = -1 };
		static string pending;
		static AsyncOperation pendingOp;

		// Engine extra: registers a scene builder; the build index is the registration order.
		public static void RegisterScene(string name, Action build)
		{
			if (!builders.ContainsKey(name)) names.Add(name);
			builders[name] = build;
		}

		public static Scene GetActiveScene() { return active; }

		static string NameOf(int index)
		{
			if (index < 0 || index >= names.Count) throw new ArgumentException("Scene with build index " + index + " is not registered");
			return names[index];
		}
		public static void LoadScene(string sceneName) { Request(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Request(NameOf(sceneBuildIndex)); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { Request(sceneName); pendingOp = new AsyncOperation(); return pendingOp; }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex)); }

		static void Request(string name)
		{
			if (!builders.ContainsKey(name)) { Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been registered"); return; }
			pending = name; pendingOp = null;
		}

		internal static void SwitchIfDue()
		{
			if (pending == null || (pendingOp != null && !pendingOp.m_allow)) return;
			string name = pending; AsyncOperation op = pendingOp;
			pending = null; pendingOp = null;
			foreach (GameObject g in GameObject.all.ToArray())
				if (!g.m_destroyed && g.transform.parent == null) Engine.DestroyNow(g);
			active = new Scene { m_name = name, m_index = names.IndexOf(name) };
			try { builders[name](); } catch (Exception e) { Engine.Report(e); }
			// As in Unity, the new scene's objects have run Start before the scene takes any input.
			Engine.RunStarts();
			if (op != null) op.m_done = true;
		}
	}
}
