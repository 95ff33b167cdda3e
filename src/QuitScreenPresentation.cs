/*
 * Controls the quit confirmation screen: hidden when screens are set, shown on QUIT_SCREEN, hidden
 * again when the game pauses.
 */
using UnityEngine;

public class QuitScreenPresentation: IoC.IInitialize
{
	#region IInitialize implementation
	[IoC.Inject]
	public ScreenModel model{ private get; set;}

	public void OnInject()
	{
		Messenger.AddListener("SCREENS_SET", this.ScreensSet);
		Messenger.AddListener("QUIT_SCREEN", this.DisplayQuitScreen);
		Messenger.AddListener("GAMESCREEN_PAUSE", this.HideQuitScreen);
	}

	#endregion

	private void ScreensSet()
	{
		model.quitScreen.SetActive(false);
	}
	
	private void DisplayQuitScreen()
	{
		model.SetCurrentScreenActive(model.quitScreen);
	}
	
	private void HideQuitScreen()
	{
		model.quitScreen.SetActive(false);
	}

}
