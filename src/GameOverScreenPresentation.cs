/// <summary>
/// Shows the game over screen when GAME_OVER_SCREEN is broadcast. It logs the session's score,
/// coins and cleared areas to analytics, and raises a single game-over pop-up per instance.
/// </summary>
public class GameOverScreenPresentation: IoC.IInitialize
{
	private bool popUp;
	
	[IoC.Inject]
	public ScreenModel screenModel{ private get; set;}

	[IoC.Inject]
	public ScoreModel scoreModel{ private get; set;}

	[IoC.Inject]
	public CoinsModel coinModel{ private get; set;}

	[IoC.Inject]
	public AreaModel areaModel{ private get; set;}

	[IoC.Inject]
	public GameStateModel gameStateModel{ private get; set;}

	[IoC.Inject]
	public IAnalytics analytics{ private get; set;}

	#region IInitialize implementation

	public void OnInject()
	{
		Messenger.AddListener("GAME_OVER_SCREEN", this.DisplayScreen);
		// Counted once per injection of this presentation, not once per game over.
		gameStateModel.gameSessionsSinceUpdate++;
		popUp = false;
	}
	#endregion

	private void DisplayScreen()
	{
		analytics.LogEvent("GAME_OVER_SCREEN");
		
		// Each value is sent as a single string parameter.
		analytics.LogEventWihParams("PLAYER_SCORE", new string[] {scoreModel.score.ToString()});
		analytics.LogEventWihParams("PLAYER_COINS", new string[] {coinModel.playerCoins.ToString()});
		analytics.LogEventWihParams("TOTAL_AREAS_CLEARED", new string[] {areaModel.areasComplete.ToString()});
		
		screenModel.SetCurrentScreenActive(screenModel.gameOverScreen);

		// popUp stays true for the rest of this instance's life, so only the first display
		// broadcasts the pop-up.
		if (!popUp)
		{
			popUp = true;
			Messenger.Broadcast("GAME_OVER_POP_UP");	
		}
	}
	
	private void HideScreen()
	{
		screenModel.gameOverScreen.SetActive(false);
	}

}
