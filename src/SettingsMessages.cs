/// <summary>
/// Holds the one string identifier for a language change request.
/// </summary>
public class SettingsMessages 
{
	public const string CHANGE_LANGUAGE = "CHANGE_LANGUAGE";
}
