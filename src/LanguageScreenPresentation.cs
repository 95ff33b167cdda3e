/*
 * Shows the language settings screen on SETTINGS_LANGUAGE, logging it to analytics, and hides it
 * when SETTINGS is broadcast.
 */
using UnityEngine;

public class LanguageScreenPresentation: IoC.IInitialize
{
	#region IInitialize implementation
	[IoC.Inject]
	public ScreenModel model{ private get; set;}

	[IoC.Inject]
	public IAnalytics analytics{ private get; set;}

	public void OnInject()
	{
		Messenger.AddListener("SETTINGS_LANGUAGE", this.DisplayLanguage);
		Messenger.AddListener("SETTINGS", this.HideLanguage);
	}
	#endregion

	private void DisplayLanguage()
	{
		analytics.LogEvent("SETTINGS_LANGUAGE");
		model.SetCurrentScreenActive(model.languageScreen);
	}
	
	private void HideLanguage()
	{
		model.languageScreen.SetActive(false);
	}

}
