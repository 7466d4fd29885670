// Replacement for the outside localisation library: one key=value file a language in Languages/ beside the program; the choice is kept in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Language
{
	static string loaded;
	static Dictionary<string, string> strings;

	static void Load(string code)
	{
		strings = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Languages", code + ".txt")).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
		loaded = code;
	}

	public static string Get(string key)
	{
		var code = PlayerPrefs.GetString("languagecode", "EN");
		if (code != loaded) Load(code);
		return strings[key];
	}

	public static void SwitchLanguage(string code)
	{
		PlayerPrefs.SetString("languagecode", code);
		Load(code);
	}
}
