/*
 * Abstract MonoBehaviour base for singletons; each subclass must implement Elect.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


namespace net.evtanex.Singleton
{
	public abstract class SingletonBase : MonoBehaviour
	{
		public abstract void Elect();
	}
}
