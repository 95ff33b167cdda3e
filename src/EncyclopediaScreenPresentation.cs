/*
 * Shows the encyclopedia screen and remembers which screen was active before it, so the back
 * button can return there. Pause, upgrades and coin screens hide it.
 */
using UnityEngine;

public class EncyclopediaScreenPresentation: IoC.IInitialize
{
	/// <summary>
	/// Set on each display; it is null until the screen has been shown once.
	/// </summary>
	private GameObject previousScreen;
	
	#region IInitialize implementation
	[IoC.Inject]
	public ScreenModel model{ private get; set;}

	[IoC.Inject]
	public IAnalytics analytics{ private get; set;}

	public void OnInject()
	{
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN", this.DisplayScreeen);
		Messenger.AddListener("GAMESCREEN_PAUSE", this.HideScreen);
		Messenger.AddListener("UPGRADES_SCREEN", this.HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN", this.HideScreen);
	}
	#endregion

	public void BackButton()
	{
		// Restores the remembered screen first, then deactivates the encyclopedia.
		model.SetCurrentScreenActive(previousScreen);
		HideScreen();
	}
	
	private void DisplayScreeen()
	{
		analytics.LogEvent("ENCYCLOPEDIA_SCREEN");
		
		// Captured before the switch, because SetCurrentScreenActive changes currentScreen.
		previousScreen = model.currentScreen;
		
		model.SetCurrentScreenActive(model.encyclopediaScreen);
	}
	
	private void HideScreen()
	{
		model.encyclopediaScreen.SetActive(false);
	}
}
