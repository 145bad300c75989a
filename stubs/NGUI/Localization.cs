// Stand-in for NGUI's Localization: the interface's texts from the localisation data, the text
// asset "Localization" under Resources. Its first line is "KEY" and the language names, each other
// line a key and its text in each language, comma-separated. The first language is the default.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
	static string[] languages;
	static Dictionary<string, string[]> texts;
	static int selected;

	/// <summary>
	/// Setting a language that the data lacks keeps the current one.
	/// </summary>
	public static string language
	{
		get { Load(); return languages[selected]; }
		set
		{
			Load();
			int index = System.Array.IndexOf(languages, value);
			if (index >= 0)
			{
				selected = index;
			}
		}
	}

	/// <summary>
	/// The key's text in the current language, or the key itself where there is none.
	/// </summary>
	public static string Get(string key)
	{
		Load();
		return texts.TryGetValue(key, out string[] row) && selected < row.Length ? row[selected] : key;
	}

	static void Load()
	{
		if (texts != null)
		{
			return;
		}
		string[] lines = Resources.Load<TextAsset>("Localization").text.Replace("\r", "").Split('\n');
		languages = lines[0].Substring(lines[0].IndexOf(',') + 1).Split(',');
		texts = new Dictionary<string, string[]>();
		for (int i = 1; i < lines.Length; i++)
		{
			int comma = lines[i].IndexOf(',');
			if (comma > 0)
			{
				texts[lines[i].Substring(0, comma)] = lines[i].Substring(comma + 1).Split(',');
			}
		}
	}
}
