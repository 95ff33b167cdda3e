/// <summary>
/// Exposes the language setting, stored and read through the permanent data service.
/// </summary>
public class SettingsModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public LanguageType language
	{
		get{ return permanentDataService.language; }
		set{ permanentDataService.language = value; }
	}
}
