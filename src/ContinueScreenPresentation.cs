/*
 * Drives the continue screen shown when a run hits game over, and lets the player resume by paying
 * premium currency or watching a video advert. A GAME_OVER_HIT message records the reason, raises
 * the continue cost and shows the screen. The view then reads the reason, score gap, balance and
 * cost through the public getters. ContineCost must run before PurchaseContinueGame, because the
 * purchase reuses the cost that ContineCost cached. When CONTINUE_GAME arrives, ContineGame
 * restarts play through broadcasts and hides the screen.
 */
using UnityEngine;

public class ContinueScreenPresentation: AbstractPresentation, IoC.IInitialize
{
	/// <summary>
	/// Cost cached by the last ContineCost call and sent as the payment amount by
	/// PurchaseContinueGame; it stays 0 until ContineCost has run.
	/// </summary>
	private int continueCost;
	
	[IoC.Inject]
	public ScoreModel scoreModel{ private get; set;}

	[IoC.Inject]
	public PremiumCurrencyModel premiumCurrencyModel{ private get; set;}
	
	[IoC.Inject]
	public GameStateModel gameStateModel{ private get; set;}
	
	[IoC.Inject]
	public PlayerModel playerModel{ private get; set;}

	[IoC.Inject]
	public PlayerCharactersModel playerCharactersModel{ private get; set;}

	[IoC.Inject]
	public IWatchVideoAdvert watchVideoAdvert{ private get; set;}

	/// <summary>
	/// Property name passed to UpdateProperty so the view refreshes its premium currency label.
	/// </summary>
	public readonly string premiumCurrencyChanged = "premiumCurrencyChanged";

	#region IInitialize implementation
	public void OnInject()
	{
		// Game over and the continue path run entirely through Messenger events; each message
		// below maps to one handler.
		Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", this.ShowcontineScreen);
		Messenger.AddListener("SCREENS_SET", this.HideScreen);
		Messenger.AddListener("NOT_ENOUGH_RUBIES_SCREEN", this.HideScreen);
		Messenger.AddListener("END_GAME", this.HideScreen);
		Messenger.AddListener<InternalPaymentDetails>("CONTINUE_GAME", this.ContineGame);
		// When the purchase alert closes, the continue payment is requested again with the cached
		// cost.
		Messenger.AddListener("PURCHASE_ALERT_CLOSED", this.PurchaseContinueGame);
		Messenger.AddListener<int>("PREMIUM_CURRENCY_UPDATE", this.PremiumCurrencyUpdate);
	}
	#endregion

	protected override void SetScreen()
	{
		analyticsScreen = "GAME_OVER_HIT";
		screen = screenModel.contineScreen;
	}

	private void ShowcontineScreen(GameOverReason gameOverReason)
	{
		// A finished game ignores further game-over hits, so the cost is not raised and the screen
		// is not shown twice.
		if (gameStateModel.state != GameState.Finished)
		{
			gameStateModel.gameOverReason = gameOverReason;
			
			Messenger.Broadcast("PAUSE_GAME_MUSIC");
			
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Continue);
			
			// The cost is raised before the screen is displayed, so ContineCost already returns
			// the new, higher value when the view reads it.
			premiumCurrencyModel.IncreaseContinueCost();
			
			this.DisplayScreen();
		}
	}

	protected override void DisplayScreen()
	{
		Messenger.Broadcast("DISPLAY_BANNER_AD");
		
		base.DisplayScreen();
	}

	private void ContineGame(InternalPaymentDetails paymentDetails)
	{
		// No currency is deducted here; this handler only restarts play once the payment flow
		// sends CONTINUE_GAME.
		analytics.LogEvent("CONTINUE_GAME_USING_PREMIUM_CURRENCY");
		
		Messenger.Broadcast("START_COUNTDOWN");
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
		Messenger.Broadcast("HIDE_BANNER_AD");
		
		HideScreen();
	}

	private void PremiumCurrencyUpdate(int value)
	{
		// The new balance is ignored; the view re-reads it through PlayerPremiumCurrencyString.
		UpdateProperty(premiumCurrencyChanged);
	}

	public string GetResonForGameEnd()
	{
		string reasonForGameOverText = string.Empty;
		
		// Any reason not listed below returns an empty string.
		switch (gameStateModel.gameOverReason)
		{
		case GameOverReason.Projectile:
			reasonForGameOverText = Localization.instance.Get("continueScreenReasonProjectile"); break;
		case GameOverReason.Bomb:
			reasonForGameOverText = Localization.instance.Get("continueScreenReasonBomb"); break;
		case GameOverReason.ShieldBomb:
			reasonForGameOverText = Localization.instance.Get("continueScreenReasonShieldBomb"); break;
		}
		
		return reasonForGameOverText;
	}

	public string GetScoreForBestNeeded()
	{
		// The result is negative once the score passes the best; best 100 and score 120 gives
		// "-20".
		return (scoreModel.bestScore - scoreModel.score).ToString();
	}

	public string PlayerPremiumCurrencyString()
	{
		return premiumCurrencyModel.playerPremiumCurrency.ToString();
	}

	public int ContineCost()
	{
		int costOfContinue = premiumCurrencyModel.GetContinueCost();
		
		PlayerCharacterType type = playerModel.playerCharacter.playerCharacterType;
		bool playerCharacterFirstFreeIfChallenged = playerCharactersModel.CurrentCharacterPremiumCurrencyGivenFirstFree(type);
		// A character granted its first continue free makes this continue cost 0, whatever the
		// model's cost is.
		if (playerCharacterFirstFreeIfChallenged)
		{
			costOfContinue = 0;
		}
		
		continueCost = costOfContinue;
		
		return costOfContinue;
	}

	public void PurchaseContinueGame()
	{
		InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
		paymentDetails.paymentType = InternalPaymentType.PremiumCurrencyUpSell;
		paymentDetails.paymentAmount = continueCost;
		// CONTINUE_GAME is the message that ContineGame listens for.
		paymentDetails.callbackMessage = "CONTINUE_GAME";
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
	}

	public bool IsVideoAvailable()
	{
		return watchVideoAdvert.IsVideoAvailable();
	}

	public void VideoAdvertButton()
	{
		Messenger.Broadcast<VideoAdvertType>("WATCH_VIDEO", VideoAdvertType.FREE_CONTINUE);
	}

	public void GameOver()
	{
		Messenger.Broadcast("END_GAME");
	}
}
