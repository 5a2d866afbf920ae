using UnityEngine;

namespace I2.Loc
{
	public class Example_LocalizedString : MonoBehaviour 
	{
		public LocalizedString _MyLocalizedString;
		public string _NormalString;

		[TermsPopup]
		public string _StringWithTermPopup;

		#region 1. Using the _MyLocalizedString
		public void Start ()
		{
			// A. Setting value by string
			_MyLocalizedString = "Term1";
			
			// B. Implicit conversion to string
			//	- This will search for the current terminology and return its translation according to the active translation
			//	- If the term is not found, then the original string will be returned instead
			Debug.Log(_MyLocalizedString);


			// Reassigning replaces the term, so the next conversion translates Term2.
			_MyLocalizedString = "Term2";	
			string str = _MyLocalizedString;
			Debug.Log (str);
		}
		#endregion
	}
}
