// Stand-in for NGUI (the UI library): Localization. No language files exist here, so a key with no text gives the key back.
using System.Collections.Generic;
using UnityEngine;

public class Localization : MonoBehaviour
{
	static Localization mInstance;

	string mLanguage;
	Dictionary<string, string> mTexts = new Dictionary<string, string>();

	// The one Localization, made (and kept across scenes) on first use.
	public static Localization instance
	{
		get
		{
			if (mInstance == null)
			{
				GameObject go = new GameObject();
				go.name = "_Localization";
				DontDestroyOnLoad(go);
				mInstance = go.AddComponent<Localization>();
			}
			return mInstance;
		}
	}

	void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this;
		}
	}

	// Choosing a language drops the texts of the old one; no file holds the new one's.
	public string currentLanguage
	{
		get
		{
			return mLanguage;
		}
		set
		{
			if (mLanguage != value)
			{
				mLanguage = value;
				mTexts = new Dictionary<string, string>();
			}
		}
	}

	public string Get(string key)
	{
		string text;
		return mTexts.TryGetValue(key, out text) ? text : key;
	}
}
