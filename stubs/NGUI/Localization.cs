// Stand-in for NGUI (the UI library): Localization. No language files exist here, so a key with no text gives the key back.
using System.Collections.Generic;
using UnityEngine;

public class Localization : MonoBehaviour
{
	static Localization current;

	string language;
	Dictionary<string, string> texts = new Dictionary<string, string>();

	// The one Localization, made (and kept across scenes) on first use.
	public static Localization instance
	{
		get
		{
			if (current == null)
			{
				GameObject go = new GameObject("Localization");
				DontDestroyOnLoad(go);
				current = go.AddComponent<Localization>();
			}
			return current;
		}
	}

	void Awake()
	{
		if (current == null)
		{
			current = this;
		}
	}

	// Choosing a language drops the texts of the old one; no file holds the new one's.
	public string currentLanguage
	{
		get
		{
			return language;
		}
		set
		{
			if (language != value)
			{
				language = value;
				texts = new Dictionary<string, string>();
			}
		}
	}

	public string Get(string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
