/*
 * Button component that sets the current localization language to its configured name on click,
 * but only if the localization manager reports that language as available.
 */
using UnityEngine;

namespace I2.Loc
{
	[AddComponentMenu("I2/Localization/SetLanguage Button")]
	public class SetLanguage : MonoBehaviour
	{
		private static SetLanguage instance = null;
		public static SetLanguage Instance
		{
			get
			{
				return instance;
			}
		}

		public string _Language;

		void Awake()
		{
			// A second instance returns early, so Instance keeps pointing at the first one.
			if (instance != null && instance != this)
			{
				return;
			}
			instance = this;
		}

		void OnClick()
		{
			ApplyLanguage ();
		}

		public void ApplyLanguage()
		{
			
			if (LocalizationManager.HasLanguage(_Language, true, true, true))
				LocalizationManager.CurrentLanguage = _Language;
		}	
	}
}
