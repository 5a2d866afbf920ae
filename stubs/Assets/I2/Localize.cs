// Replacement of the I2 Localization asset package: the Localize component, LocalizedString and the TermsPopup attribute.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
	[AddComponentMenu("I2/Localization/I2 Localize")]
	public class Localize : MonoBehaviour
	{
		public string mTerm = string.Empty;
		public EventCallback LocalizeCallBack = new EventCallback();
		public static string MainTranslation, CallBackTerm;
		string lastLanguage;

		public string Term { get { return mTerm; } set { SetTerm(value); } }

		void OnEnable() { OnLocalize(); }
		void Start() { OnLocalize(); }

		public void SetTerm(string primary)
		{
			mTerm = primary;
			OnLocalize(true);
		}

		// Writes the term's translation in the current language into this object's Text; with no term set, the Text's own content is the term.
		public void OnLocalize(bool Force = false)
		{
			string lang = LocalizationManager.CurrentLanguage;
			if (!Force && lastLanguage == lang) return;
			Text text = GetComponent<Text>();
			if (string.IsNullOrEmpty(mTerm) && text != null) mTerm = text.text;
			if (string.IsNullOrEmpty(mTerm)) return;
			lastLanguage = lang;
			CallBackTerm = mTerm;
			MainTranslation = LocalizationManager.GetTranslation(mTerm);
			if (LocalizeCallBack.HasCallback()) LocalizeCallBack.Execute(this);
			if (text != null) text.text = MainTranslation;
		}
	}

	[Serializable]
	public struct LocalizedString
	{
		public string mTerm;

		public LocalizedString(string term) { mTerm = term; }

		public static implicit operator string(LocalizedString s) { return s.ToString(); }
		public static implicit operator LocalizedString(string term) { return new LocalizedString(term); }

		public override string ToString() { return LocalizationManager.GetTranslation(mTerm); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TermsPopupAttribute : Attribute
	{
		public string Filter;
		public TermsPopupAttribute(string filter = null) { Filter = filter; }
	}
}
