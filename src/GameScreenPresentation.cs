/// <summary>
/// Toggles the in-game HUD screen on Messenger events. It is hidden while paused, at game end and
/// during the boss camera zoom, and shown for the intro area, countdown, zoom end and resume.
/// </summary>
public class GameScreenPresentation : IoC.IInitialize
{
	#region IInitialize implementation
	[IoC.Inject]
	public ScreenModel model{ private get; set;}

	public void OnInject()
	{
		Messenger.AddListener("GAMESCREEN_PAUSE", this.HideGameScreen);
		Messenger.AddListener("END_GAME", this.HideGameScreen);
		Messenger.AddListener("GENERATE_INTRO_AREA", DisplayScreen);
		Messenger.AddListener("START_COUNTDOWN", this.DisplayScreen);
		Messenger.AddListener("BOSS_ZOOM_CAMERA", this.HideGameScreen);
		Messenger.AddListener("BOSS_ZOOM_CAMERA_END", this.DisplayScreen);
		Messenger.AddListener("PAUSESCREEN_RESUME", this.ResumeGame);
	}
	#endregion

	void DisplayScreen ()
	{
		model.SetCurrentScreenActive(model.gameScreen);
	}

	void HideGameScreen ()
	{
		model.gameScreen.SetActive(false);
	}
	
	/// <summary>
	/// Does the same as DisplayScreen; it exists as the handler for PAUSESCREEN_RESUME.
	/// </summary>
	void ResumeGame ()
	{
		model.SetCurrentScreenActive(model.gameScreen);
	}
}
