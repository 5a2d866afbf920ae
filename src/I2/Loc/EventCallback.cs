/*
 * Serializable target and method-name pair. In play mode it sends the named message, with the
 * sender, to the target's GameObject, and does nothing if no component receives it.
 */
using System;
using UnityEngine;

namespace I2.Loc
{
	[Serializable]
	public class EventCallback
	{
		public MonoBehaviour Target;
		public string MethodName = string.Empty;

		public void Execute(UnityEngine.Object Sender=null)
		{
			if (HasCallback() && LocalizationManager.IsPlaying())
				Target.gameObject.SendMessage(MethodName, Sender, SendMessageOptions.DontRequireReceiver);
		}
		public bool HasCallback()
		{
			return Target != null && !string.IsNullOrEmpty(MethodName);
		}
	}
}
