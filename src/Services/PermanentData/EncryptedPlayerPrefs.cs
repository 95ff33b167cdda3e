using UnityEngine;

namespace Services.PermanentData
{
	/// <summary>
	/// Keeps the values in the engine's PlayerPrefs as given (no cipher); Save and Quit write them to
	/// lasting storage.
	/// </summary>
	public class EncryptedPlayerPrefs : IStoreDataService
	{
		public int GetInt(string key)
		{
			return PlayerPrefs.GetInt(key);
		}

		public int GetInt(string key, int defaultValue)
		{
			return PlayerPrefs.GetInt(key, defaultValue);
		}

		public void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
		}

		public string GetString(string key)
		{
			return PlayerPrefs.GetString(key);
		}

		public string GetString(string key, string defaultValue)
		{
			return PlayerPrefs.GetString(key, defaultValue);
		}

		public void SetString(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
		}

		public void Save()
		{
			PlayerPrefs.Save();
		}

		public void Quit()
		{
			PlayerPrefs.Save();
		}
	}
}
