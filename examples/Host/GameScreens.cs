using UnityEngine;
using View.BossBannerPopUp;
using View.BuyPowerUpScreen;
using View.ContinueScreen;
using View.DailyChallenge;
using View.DifficultyScreen;
using View.EncyclopediaScreen;
using View.GameScreen;
using View.GameScreen.GameOverScreen;
using View.HighScoreScreen;
using View.LanguageScreen;
using View.MissionCompleteScreen;
using View.MysteryBoxPrizesScreen;
using View.MysteryBoxScreen;
using View.NotEnoughRubiesScreen;
using View.PauseScreen;
using View.PowerupPromptScreen;
using View.QuitScreen;
using View.RateAppScreen;
using View.SettingsScreen;
using View.SplatScreen;
using View.WeeklyChallenge;

namespace Host
{
	/// <summary>
	/// The game scene's views, as its scene file holds them: the power-up prompt the run begins on, the HUD on the game
	/// screen, the pause, continue and game-over screens and those they open, and the pop-ups, which must be awake from
	/// the start, on the UI root (the game screen is hidden while some of them show).
	/// </summary>
	public static class GameScreens
	{
		public static void Make(ScreenMediator screens, GameObject ui)
		{
			Scenes.View<PowerupPromptScreenView>(screens.powerUpPromptScreen);
			Scenes.View<BuyPowerUpScreenView>(screens.buyPowerUpScreen);
			Hud(screens.gameScreen, ui);

			Scenes.View<PauseScreenView>(screens.pauseScreen);
			Scenes.View<SettingsScreenView>(screens.settingsScreen);
			Scenes.View<LanguageScreenView>(screens.languageScreen);
			Scenes.View<EncyclopediaScreenView>(screens.encyclopediaScreen, view => view.scene = GameScenes.Game);
			Scenes.View<QuitScreenView>(screens.quitScreen);
			// Each way to continue shows its buttons in its holder.
			Scenes.View<ContinueScreenView>(screens.contineScreen, view =>
			{
				Scenes.Into(view.rubyOnlyContinueHolder, view.continueButton, view.premiumCurrencyCost);
				Scenes.Into(view.videoOrRubyContinueHolder, view.videoRubyButton, view.videoAdvertButton, view.videoPremiumCurrencyCost);
			});
			// The ruby packs on offer, each named after its store item: the one the player needs shows.
			Scenes.View<NotEnoughRubiesScreenView>(screens.notEnoughRubiesScreen, view =>
			{
				foreach (ExternalStoreItemID pack in new[] { ExternalStoreItemID.PileOfRubies, ExternalStoreItemID.CrownOfRubies, ExternalStoreItemID.BagOfRubies, ExternalStoreItemID.PurseOfRubies, ExternalStoreItemID.CartOfRubies, ExternalStoreItemID.VaultOfRubies })
				{
					Scenes.Child(view.packs, pack.ToString(), true, typeof(UISprite));
				}
			});
			Scenes.View<GameOverScreenView>(screens.gameOverScreen);
			Scenes.View<DoubleCoinsScreenView>(screens.doubleCoinsScreen);
			Scenes.View<RateAppScreenView>(screens.rateAppScreen);
			Scenes.View<SplatScreenView>(screens.splatScreen);
			MenuScene.MysteryBoxScreens(screens);
			Scenes.View<UltimateMysteryBoxScreenView>(screens.ultimateMysteryBoxScreen, view => MenuScene.Particles(view.particles));
			Scenes.View<UltimateMysteryBoxPrizesScreenView>(screens.ultimateMysteryBoxPrizesScreen);

			// The pop-ups, each showing its holder.
			Scenes.View<HighScoreScreenView>(ui, "HighScore", view => Scenes.Hide(view.highScoreHolder));
			Scenes.View<MissionCompleteScreenView>(ui, "MissionComplete", view =>
			{
				Scenes.Into(view.missionPanel, view.missionPanelText);
				Scenes.Into(view.missionSetCompletePanel, view.missionSetCompleteMultiplier);
				Scenes.Hide(view.missionPanel, view.missionSetCompletePanel);
			});
			Scenes.View<DifficultyScreenView>(ui, "Difficulty");
			Scenes.View<BossBannerPopUpView>(ui, "BossBanner", view => Scenes.Into(view.banner, view.title));
			Scenes.View<BossBannerComboPopUpView>(ui, "BossBannerCombo", view => Scenes.Into(view.banner, view.title));
			Scenes.View<BossBannerTapPopUpView>(ui, "BossBannerTap", view => Scenes.Into(view.banner, view.title));
			Scenes.View<DailyChallengePopUpView>(ui, "DailyChallengePopUp", view =>
			{
				Scenes.Into(view.dailyChallengePopUpHolder, view.dailyChallengeCollecting, view.dailyChallengeArea, view.dailyChallengeComplete);
				Scenes.Into(view.dailyChallengeCollecting, view.collectNumberText, view.timeLeftText);
				Scenes.Into(view.dailyChallengeComplete, view.dailyChallengePrizeText, view.coinSprite, view.swordSprite, view.areaSkipSprite, view.ultimateMysteryBoxSprite);
				Scenes.Hide(view.dailyChallengePopUpHolder, view.coinSprite, view.swordSprite, view.areaSkipSprite, view.ultimateMysteryBoxSprite);
			});
			MenuScene.PopUps(screens, ui);
			Scenes.Missions();
		}

		/// <summary>
		/// The HUD: its labels and buttons on the game screen, which first shows as the run starts. GameScreenView itself is
		/// awake from the start, on the UI root, as it must hear the run start (GENERATE_INTRO_AREA) that shows the game
		/// screen; the single-use power-up bar, which takes its amounts as it wakes, wakes with the game screen.
		/// </summary>
		static void Hud(GameObject gameScreen, GameObject ui)
		{
			Scenes.View<GameScreenView>(ui, "GameScreenView", view =>
			{
				Scenes.Into(gameScreen, Scenes.Parts(view));
				Scenes.Into(view.areaCounterHolder, view.areaCounterText);
			});
			// The bar's buttons stand in a grid, each in its holder with its amount, timer bar or grey overlay; a timer
			// bar's height is its full time.
			Scenes.View<PowerUpSingleUseView>(gameScreen, "PowerUpSingleUse", view =>
			{
				view.grid.AddComponent<UIGrid>().cellWidth = 100f;
				Scenes.Into(view.grid, view.areaSkipHolder, view.scoreBonusHolder, view.cutlassHolder, view.slowDownHolder, view.clearAreaHolder);
				Scenes.Into(view.areaSkipHolder, view.areaSkipButton, view.areaSkipAmount, view.areaSkipLoadingBar);
				Scenes.Into(view.scoreBonusHolder, view.scoreBonusButton, view.scoreBonusAmount, view.scoreBonusLoadingBar);
				Scenes.Into(view.cutlassHolder, view.cutlassButton, view.cutlassAmount, view.cutlassGreyOverlay);
				Scenes.Into(view.slowDownHolder, view.slowDownButton, view.slowDownGreyOverlay);
				Scenes.Into(view.clearAreaHolder, view.clearAreaButton, view.clearAreaGreyOverlay);
				view.areaSkipLoadingBar.transform.localScale = new Vector3(1f, 60f, 1f);
				view.scoreBonusLoadingBar.transform.localScale = new Vector3(1f, 60f, 1f);
			});
			// The timed power-up in use: its icon and its bar, whose width is its full time.
			Scenes.View<PowerUpView>(gameScreen, "PowerUp", view =>
			{
				view.iconUI.AddComponent<UISprite>();
				view.barUI.transform.localScale = new Vector3(200f, 1f, 1f);
			});
			// The weekly token counter is on the HUD; the pop-up of the completed week is not.
			Scenes.View<WeeklyChallengeGameView>(ui, "WeeklyChallenge", view =>
			{
				Scenes.Into(gameScreen, view.weeklyChallengeHolder);
				Scenes.Into(view.weeklyChallengeHolder, view.amountText);
				Scenes.Into(view.weeklyChallengePopUpHolder, view.weeksCompletedText);
				Scenes.Hide(view.weeklyChallengePopUpHolder);
			});
			Scenes.View<DailyChallengeGameMapView>(gameScreen, "DailyChallengeGameMap", view =>
			{
				view.parent.AddComponent<UIGrid>();
				Scenes.Into(view.parent, view.gameMapHolder);
				Scenes.Into(view.gameMapHolder, view.amountText);
			});
			Scenes.View<GameLeaderBoardScreenView>(gameScreen, "GameLeaderBoard", view =>
			{
				view.parent.AddComponent<UIGrid>();
				Scenes.Into(view.parent, view.leaderBoardHolder);
				Scenes.Into(view.leaderBoardHolder, view.playerScore);
			});
		}
	}
}
