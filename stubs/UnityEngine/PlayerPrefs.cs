// Stand-in for UnityEngine.PlayerPrefs (the engine's lasting key/value store): the values are kept in a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>Setting naming the file; when unset, the file lies in the user's local app-data folder.</summary>
		public const string FILE_SETTING = "GAME_PREFS_FILE";

		class Values
		{
			public Dictionary<string, int> ints = new Dictionary<string, int>();
			public Dictionary<string, string> strings = new Dictionary<string, string>();
		}

		static string chosenPath;
		static Values values;

		public static string filePath
		{
			get
			{
				if(chosenPath != null)
				{
					return chosenPath;
				}
				string setting = Environment.GetEnvironmentVariable(FILE_SETTING);
				if(!string.IsNullOrEmpty(setting))
				{
					return setting;
				}
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game", "PlayerPrefs.json");
			}
		}

		/// <summary>
		/// Stand-in only: keeps the values in the given file from now on (null goes back to the setting) and drops the
		/// values in memory, so the next read loads them from that file, as a fresh start of the engine would.
		/// </summary>
		public static void UseFile(string path)
		{
			chosenPath = path;
			values = null;
		}

		static Values Loaded
		{
			get
			{
				if(values == null)
				{
					string path = filePath;
					values = File.Exists(path) ? JsonConvert.DeserializeObject<Values>(File.ReadAllText(path)) : new Values();
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Loaded.ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Loaded.strings.Remove(key);
			Loaded.ints[key] = value;
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Loaded.strings.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Loaded.ints.Remove(key);
			Loaded.strings[key] = value;
		}

		/// <summary>Writes every value to the file.</summary>
		public static void Save()
		{
			string path = filePath;
			string folder = Path.GetDirectoryName(path);
			if(!string.IsNullOrEmpty(folder))
			{
				Directory.CreateDirectory(folder);
			}
			File.WriteAllText(path, JsonConvert.SerializeObject(Loaded, Formatting.Indented));
		}
	}
}
