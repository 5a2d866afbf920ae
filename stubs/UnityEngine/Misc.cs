// Stand-in for the Unity engine: Debug, Application, SystemInfo, attributes, SendMessageOptions.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		/// <summary>
		/// Like the other DrawRay and DrawLine overloads, this has an empty body in this stub, so
		/// nothing is drawn; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		// Engine extra: Quit() sets quitRequested and raises Quitting; the host checks either and ends.
		public static bool quitRequested;
		public static event Action Quitting;
		public static void Quit() { quitRequested = true; Action q = Quitting; if (q != null) q(); }
		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
		/// <summary>
		/// Fixed to LinuxPlayer on any machine, and isEditor below is fixed to false; Unity reports
		/// the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }
	}

	public static class SystemInfo
	{
		static int memory = -1;
		// This machine's memory in MB (from /proc/meminfo, else what the runtime sees).
		public static int systemMemorySize
		{
			get
			{
				if (memory >= 0) return memory;
				try
				{
					foreach (string l in File.ReadAllLines("/proc/meminfo"))
						if (l.StartsWith("MemTotal:")) { memory = (int)(long.Parse(l.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024); break; }
				}
				catch (Exception) { }
				if (memory < 0) memory = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
				return memory;
			}
		}
	}

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1;
		public RequireComponent(Type t) { m_Type0 = t; }
		public RequireComponent(Type t, Type t2) { m_Type0 = t; m_Type1 = t2; }
	}
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
