// Stand-in for the Unity engine: the namespaces UnityEngine.EventSystems (EventSystem) and UnityEngine.Networking (UnityWebRequest, no network access).
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest
	{
		public string url;
		public string error { get { return "No network access in this stand-in"; } }
		public static UnityWebRequest Get(string uri) { UnityWebRequest r = new UnityWebRequest(); r.url = uri; return r; }
	}
}
