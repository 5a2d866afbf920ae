// Replacement of the I2 Localization asset package: LocalizationManager and LanguageSource, reading Resources/I2Languages.csv (Key, then one column per language).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
	public interface ILocalizationParamsManager
	{
		string GetParameterValue(string Param);
	}

	public class LanguageSource
	{
		public List<string> mLanguages = new List<string>();
		public Dictionary<string, string[]> mTerms = new Dictionary<string, string[]>();


		public bool TryGetTranslation(string term, out string translation, string language)
		{
			translation = null;
			string[] row;
			int i = mLanguages.IndexOf(language);
			if (i < 0 || term == null || !mTerms.TryGetValue(term, out row) || i >= row.Length || string.IsNullOrEmpty(row[i])) return false;
			translation = row[i];
			return true;
		}

		public void Import_CSV(string text)
		{
			List<List<string>> rows = ParseCsv(text);
			if (rows.Count == 0) return;
			mLanguages = rows[0].GetRange(1, rows[0].Count - 1).ConvertAll(s => s.Trim());
			mTerms.Clear();
			for (int r = 1; r < rows.Count; r++)
			{
				List<string> row = rows[r];
				if (row.Count == 0 || string.IsNullOrEmpty(row[0])) continue;
				mTerms[row[0]] = row.GetRange(1, row.Count - 1).ToArray();
			}
		}

		static List<List<string>> ParseCsv(string text)
		{
			var rows = new List<List<string>>();
			var row = new List<string>();
			var cell = new StringBuilder();
			bool quoted = false, any = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (quoted)
				{
					if (c != '"') cell.Append(c);
					else if (i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
					else quoted = false;
				}
				else if (c == '"') { quoted = true; any = true; }
				else if (c == ',') { row.Add(cell.ToString()); cell.Length = 0; any = true; }
				else if (c == '\n' || c == '\r')
				{
					if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
					if (any || cell.Length > 0) { row.Add(cell.ToString()); rows.Add(row); }
					row = new List<string>(); cell.Length = 0; any = false;
				}
				else cell.Append(c);
			}
			if (any || cell.Length > 0) { row.Add(cell.ToString()); rows.Add(row); }
			return rows;
		}
	}

	public static class LocalizationManager
	{
		public delegate void OnLocalizeCallback();
		public static event OnLocalizeCallback OnLocalizeEvent;

		public static List<LanguageSource> Sources = new List<LanguageSource>();
		public static List<ILocalizationParamsManager> ParamManagers = new List<ILocalizationParamsManager>();
		// The chosen language is kept in PlayerPrefs, so the next launch starts in it.
		static string mCurrentLanguage
		{
			get { string l = UnityEngine.PlayerPrefs.GetString("I2 Language"); return l == "" ? "English" : l; }
			set { UnityEngine.PlayerPrefs.SetString("I2 Language", value); }
		}
		static bool initialized;

		static void Init()
		{
			if (initialized) return;
			initialized = true;
			if (Sources.Count == 0) UpdateSources();
		}

		public static void UpdateSources()
		{
			initialized = true;
			Sources.Clear();
			string path = Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv");
			if (!File.Exists(path)) { Debug.Log("I2 Localization: no " + path); return; }
			var source = new LanguageSource();
			source.Import_CSV(File.ReadAllText(path));
			Sources.Add(source);
		}

		/// <summary>
		/// This stub always returns true, while I2 returns true only when the application is
		/// playing or, in the editor, about to enter play mode.
		/// </summary>
		public static bool IsPlaying() { return true; }

		public static string CurrentLanguage
		{
			get { Init(); return mCurrentLanguage; }
			set
			{
				string lang = GetSupportedLanguage(value);
				if (string.IsNullOrEmpty(lang) || lang == mCurrentLanguage) return;
				mCurrentLanguage = lang;
				LocalizeAll(true);
			}
		}

		public static List<string> GetAllLanguages(bool SkipDisabled = true)
		{
			Init();
			var list = new List<string>();
			foreach (LanguageSource s in Sources)
				foreach (string l in s.mLanguages)
					if (!list.Contains(l)) list.Add(l);
			return list;
		}

		static string WithoutRegion(string l)
		{
			int i = l.IndexOfAny(new[] { '(', '[' });
			return (i < 0 ? l : l.Substring(0, i)).Trim();
		}

		public static string GetSupportedLanguage(string Language, bool AllowDiscartingRegion = true)
		{
			if (string.IsNullOrEmpty(Language)) return null;
			List<string> all = GetAllLanguages();
			string found = all.Find(l => string.Equals(l, Language, StringComparison.OrdinalIgnoreCase));
			if (found == null && AllowDiscartingRegion)
				found = all.Find(l => string.Equals(WithoutRegion(l), WithoutRegion(Language), StringComparison.OrdinalIgnoreCase));
			return found;
		}

		public static bool HasLanguage(string Language, bool AllowDiscartingRegion = true, bool Initialize = true, bool SkipDisabled = true)
		{
			return GetSupportedLanguage(Language, AllowDiscartingRegion) != null;
		}

		public static bool TryGetTranslation(string Term, out string Translation, string overrideLanguage = null)
		{
			Init();
			Translation = null;
			foreach (LanguageSource s in Sources)
				if (s.TryGetTranslation(Term, out Translation, overrideLanguage ?? mCurrentLanguage))
				{
					ApplyLocalizationParams(ref Translation);
					return true;
				}
			return false;
		}

		// A term with no translation in the current language gives the term itself.
		public static string GetTranslation(string Term, string overrideLanguage = null)
		{
			string t;
			if (TryGetTranslation(Term, out t, overrideLanguage)) return t;
			t = Term ?? string.Empty;
			ApplyLocalizationParams(ref t);
			return t;
		}

		// Replaces each {[NAME]} with the first non-null value a params manager gives for NAME.
		public static void ApplyLocalizationParams(ref string translation)
		{
			if (translation == null || ParamManagers.Count == 0) return;
			int start = 0;
			while ((start = translation.IndexOf("{[", start, StringComparison.Ordinal)) >= 0)
			{
				int end = translation.IndexOf("]}", start + 2, StringComparison.Ordinal);
				if (end < 0) break;
				string name = translation.Substring(start + 2, end - start - 2), value = null;
				foreach (ILocalizationParamsManager m in ParamManagers)
					if ((value = m.GetParameterValue(name)) != null) break;
				if (value == null) { start = end + 2; continue; }
				translation = translation.Substring(0, start) + value + translation.Substring(end + 2);
				start += value.Length;
			}
		}

		public static void LocalizeAll(bool Force = false)
		{
			foreach (Localize l in UnityEngine.Object.FindObjectsOfType<Localize>()) l.OnLocalize(Force);
			if (OnLocalizeEvent != null) OnLocalizeEvent();
		}
	}
}
