/*
 * Moves the active language to the next one every three seconds, forever.
 */
using UnityEngine;

namespace I2.Loc
{
	public class ToggleLanguage : MonoBehaviour
	{

		void Start ()
		{
			Invoke ("test", 3f);
		}

		void test ()
		{
			var languages = LocalizationManager.GetAllLanguages(true);
			int index = languages.IndexOf (LocalizationManager.CurrentLanguage);
			// If the current language is not in the list, it restarts at the first one. Otherwise
			// the index wraps: with three languages, index 2 goes to 0.
			if (index<0) index = 0;
			else  index = (index+1) % languages.Count;
			LocalizationManager.CurrentLanguage = languages[index];

			Invoke ("test", 3f);
		}
	}
}
