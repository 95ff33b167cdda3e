/*
 * Controls the pause screen. It is hidden once screens are set up, shown on GAMESCREEN_PAUSE, and
 * hidden when settings, quit, encyclopedia or resume take over.
 */
using UnityEngine;

public class PauseScreenPresentation: IoC.IInitialize
{
	#region IInitialize implementation
	[IoC.Inject]
	public ScreenModel model{ private get; set;}

	public void OnInject()
	{
		Messenger.AddListener("SCREENS_SET", this.ScreensSet);
		Messenger.AddListener("GAMESCREEN_PAUSE", this.DisplayPauseGame);
		Messenger.AddListener("SETTINGS", this.HidePauseScreen);
		Messenger.AddListener("QUIT_SCREEN", this.HidePauseScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN", this.HidePauseScreen);
		Messenger.AddListener("PAUSESCREEN_RESUME", this.HidePauseScreen);
	}

	#endregion

	private void ScreensSet()
	{
		model.pauseScreen.SetActive(false);
	}
	
	private void DisplayPauseGame()
	{
		model.SetCurrentScreenActive(model.pauseScreen);
	}
	
	private void HidePauseScreen()
	{
		model.pauseScreen.SetActive(false);
	}

}
