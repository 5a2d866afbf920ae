/*
 * Fills a Dropdown on the same object with the localization languages and selects the current one,
 * then sets the current language from whichever option is picked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
	[AddComponentMenu("I2/Localization/SetLanguage Dropdown")]
	public class SetLanguageDropdown : MonoBehaviour
	{

		void OnEnable()
		{
			var dropdown = GetComponent<Dropdown> ();
			if (dropdown == null)
				return;
			
			string currentLanguage = LocalizationManager.CurrentLanguage;
			if (LocalizationManager.Sources.Count==0)
				LocalizationManager.UpdateSources();
			
			var validLanguages  = LocalizationManager.GetAllLanguages(true);
			dropdown.ClearOptions();
			dropdown.AddOptions(validLanguages);
			dropdown.value = validLanguages.IndexOf(currentLanguage);
			
			// Removing the handler first keeps repeated enables from registering it twice.
			dropdown.onValueChanged.RemoveListener(OnValueChanged);
			dropdown.onValueChanged.AddListener(OnValueChanged);
		}

		void OnValueChanged(int index)
		{
			var dropdown = GetComponent<Dropdown> ();
			// A negative index, as when the current language was missing from the list, selects
			// the first option instead.
			if (index < 0) {
				index=0;
				dropdown.value = index;
			}
			LocalizationManager.CurrentLanguage = dropdown.options [index].text;
		}
	}
}
