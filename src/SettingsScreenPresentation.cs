using UnityEngine;

/// <summary>
/// Shows the settings screen on SETTINGS and hides it when the menu, language, pause or about
/// screens are requested. The base presentation handles analytics and activation.
/// </summary>
public class SettingsScreenPresentation: AbstractPresentation, IoC.IInitialize
{
	#region IInitialize implementation
	public void OnInject()
	{
		Messenger.AddListener("SETTINGS", this.DisplayScreen);
		Messenger.AddListener("MENU_SCREEN", this.HideScreen);
		Messenger.AddListener("SETTINGS_LANGUAGE", this.HideScreen);
		Messenger.AddListener("GAMESCREEN_PAUSE", this.HideScreen);
		Messenger.AddListener("ABOUT_US_SCREEN", this.HideScreen);
	}
	#endregion

	protected override void SetScreen()
	{
		analyticsScreen = "SETTINGS_SCREEN";
		screen = screenModel.settingsScreen;
	}
}
