// Stand-in for the localization package used with NGUI (global namespace): Language, LanguageCode
// and NGUILocalizeM2H. Texts live in plain sheet files, one per sheet, at
// Language.SheetFolder/<sheet>.txt: tab-separated, a header row "KEY<TAB>EN<TAB>FR..." naming a
// language per column, then one row per key ("\n" in a cell is a line break). Lines starting with
// "#" and blank lines are skipped. A key that the sheet (or its column for the current language)
// doesn't hold comes back as the key.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public enum LanguageCode { EN, FR, DE, ES, IT, PT, ZH, JA, KO, RU }

public static class Language
{
	/// <summary>Where the sheet files are; set by the host. Missing files hold no keys.</summary>
	public static string SheetFolder = "Languages";

	static LanguageCode language = LanguageCode.EN;
	static readonly Dictionary<string, Dictionary<string, string>> loaded = new Dictionary<string, Dictionary<string, string>>();

	public static LanguageCode CurrentLanguage { get { return language; } }

	/// <summary>The text of key in sheet for the current language, else the key.</summary>
	public static string Get(string key, string sheet)
	{
		Dictionary<string, string> texts;
		string path = Path.Combine(SheetFolder ?? "", (sheet ?? "") + ".txt");
		if (!loaded.TryGetValue(path, out texts)) loaded[path] = texts = Load(path);
		string text;
		return key != null && texts.TryGetValue(key, out text) ? text : key;
	}

	/// <summary>Switches the language: sheets are read again and every enabled NGUILocalizeM2H relabels itself.</summary>
	public static void SwitchLanguage(LanguageCode code)
	{
		language = code;
		loaded.Clear();
		foreach (NGUILocalizeM2H localize in UnityEngine.Object.FindObjectsOfType<NGUILocalizeM2H>())
			if (localize.enabled && localize.gameObject.activeInHierarchy) localize.Localize();
	}

	/// <summary>The current language's column of a sheet file, key to text.</summary>
	static Dictionary<string, string> Load(string path)
	{
		var texts = new Dictionary<string, string>();
		if (!File.Exists(path)) return texts;
		int column = -1;
		foreach (string line in File.ReadAllLines(path))
		{
			if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
			string[] cells = line.Split('\t');
			if (column < 0)
			{
				column = Array.IndexOf(cells, language.ToString());
				if (column < 1) return texts;
				continue;
			}
			if (column < cells.Length && cells[column].Length > 0)
				texts[cells[0]] = cells[column].Replace("\\n", "\n");
		}
		return texts;
	}
}

/// <summary>Sets the UILabel on its object to the key's text in sheet whenever it is enabled or the language switches.</summary>
public class NGUILocalizeM2H : MonoBehaviour
{
	public string key;
	public string sheet;

	public virtual void OnEnable() { Localize(); }

	public void Localize()
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null && !string.IsNullOrEmpty(key)) label.text = Language.Get(key, sheet);
	}
}
