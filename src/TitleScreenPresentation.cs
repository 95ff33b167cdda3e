/*
 * Shows the title screen on TITLE_SCREEN, logging it to analytics, and hides it when settings,
 * leaderboard, about or daily reward is requested. The back-button event quits the application.
 */
using UnityEngine;

public class TitleScreenPresentation : IoC.IInitialize
{	
	[IoC.Inject] public ScreenModel model { private get; set; }

	[IoC.Inject] public IAnalytics analytics { private get; set; }

	public TitleScreenPresentation()
	{
	}
	
	public void OnInject()
	{
		Messenger.AddListener(ScreenEvents.TITLE_SCREEN, DisplayTitleScreen);

		Messenger.AddListener(ScreenEvents.SETTINGS, HideTitleScreen);
		Messenger.AddListener(ScreenEvents.LEADER_BOARD_SCREEN, HideTitleScreen);
		Messenger.AddListener(ScreenEvents.ABOUT_US_SCREEN, HideTitleScreen);
		Messenger.AddListener(ScreenEvents.DAILY_REWARD, HideTitleScreen);
		Messenger.AddListener(GameEvents.BACK_BUTTON, CloseApplication);
	}

	private void DisplayTitleScreen()
	{		
		analytics.LogEvent(ScreenEvents.TITLE_SCREEN);
		model.SetCurrentScreenActive(model.titleScreen);
	}

	private void HideTitleScreen()
	{
		// Hiding only deactivates the title object; it does not go through SetCurrentScreenActive.
		model.titleScreen.SetActive(false);
	}

	private void CloseApplication()
	{
		Application.Quit();
	}
}
