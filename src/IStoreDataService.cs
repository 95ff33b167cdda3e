/// <summary>
/// The lasting key/value store behind the saved data; the roots bind it to
/// Services.PermanentData.EncryptedPlayerPrefs.
/// </summary>
public interface IStoreDataService
{
	int GetInt(string key);
	int GetInt(string key, int defaultValue);
	void SetInt(string key, int value);
	string GetString(string key);
	string GetString(string key, string defaultValue);
	void SetString(string key, string value);
	void Save();
	void Quit();
}
