/*
 * Drives the game scene through xUnit tests built on the shared scene base. Each test loads a
 * scene, taps view buttons or broadcasts messenger events, and advances frames. It then checks the
 * current screen held by ScreenModel, Time.timeScale and what was written to player prefs. The
 * constructor hooks the engine host's level loading so that every requested scene name is recorded
 * in scenesAsked and then built, which lets tests check scene changes in order. LoadGame must run
 * before any view field is used, because it fills them from the freshly loaded scene, and StartRun
 * expects the power-up prompt to be showing.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using View.BuyPowerUpScreen;
using View.ContinueScreen;
using View.GameScreen;
using View.GameScreen.GameOverScreen;
using View.HighScoreScreen;
using View.IntroScreen;
using View.NotEnoughRubiesScreen;
using View.PauseScreen;
using View.PopUpPanel;
using View.PowerupPromptScreen;
using View.QuitScreen;
using View.SettingsScreen;
using Xunit;

namespace Game.Tests
{
	/// <summary>Jobs before and after the run: power-up prompt, tutorial, pause, continue, game over, quit.</summary>
	public class GameFlowJobsTests : SceneTest
	{
		/// <summary>
		/// Views found in the game scene by LoadGame; they are null until it runs and are looked up
		/// again on each call.
		/// </summary>
		PowerupPromptScreenView prompt;
		BuyPowerUpScreenView buy;
		GameScreenView hud;
		PowerUpSingleUseView powerUpBar;
		PauseScreenView pause;
		QuitScreenView quit;
		ContinueScreenView continueView;
		GameOverScreenView gameOver;
		DoubleCoinsScreenView doubleCoins;
		HighScoreScreenView highScore;

		/// <summary>
		/// Every scene name the game asked to load, in order; tests compare it with an exact
		/// expected sequence, so any extra load fails them.
		/// </summary>
		readonly List<string> scenesAsked = new List<string>();

		public GameFlowJobsTests()
		{
			// Each requested level is logged first and then built through the host, so the test
			// carries on inside the new scene.
			EngineHost.onLoadLevel = name =>
			{
				scenesAsked.Add(name);
				Host.Scenes.Build(name);
			};
			// The video stand-in keeps its switch and handlers between scenes: start each test with no video.
			AdColony.videoAvailableForTests = false;
			AdColony.OnVideoFinished = null;
		}

		/// <summary>
		/// Fetched through Get on every access rather than kept in a field.
		/// </summary>
		static ScreenModel Screens { get { return Get<ScreenModel>(); } }

		/// <summary>
		/// The game scene as the host makes it, with the views it holds; the tutorial counts as done unless the test plays it.
		/// </summary>
		void LoadGame(bool tutorialDone = true)
		{
			// Setting the flag to 1 before loading marks the tutorial done; the tutorial test
			// passes false so its run starts with the tutorial to play.
			if (tutorialDone)
			{
				PlayerPrefs.SetInt("PLAY_TUTORIAL", 1);
			}
			// Loading comes before the SceneView lookups because the views belong to this scene.
			Load("GameScene");
			prompt = SceneView<PowerupPromptScreenView>();
			buy = SceneView<BuyPowerUpScreenView>();
			hud = SceneView<GameScreenView>();
			powerUpBar = SceneView<PowerUpSingleUseView>();
			pause = SceneView<PauseScreenView>();
			quit = SceneView<QuitScreenView>();
			continueView = SceneView<ContinueScreenView>();
			gameOver = SceneView<GameOverScreenView>();
			doubleCoins = SceneView<DoubleCoinsScreenView>();
			highScore = SceneView<HighScoreScreenView>();
		}

		// Play on the prompt, then the intro area and its camera zoom until the run is under way (the pause button shows).
		void StartRun()
		{
			// A tap and then three seconds cover the intro area and zoom; an inactive pause
			// overlay is taken as the sign the run is under way.
			Tap(prompt.playButton);
			Wait(3);
			Assert.False(hud.pauseOverlay.activeSelf);
		}

		// What the saved-data file holds, read back as the next start of the game would read it.
		static int Saved(string key)
		{
			// Reloading prefs from the file drops anything held only in memory, so a value read
			// here proves it was written out and not just set.
			PlayerPrefs.UseFile(PlayerPrefs.filePath);
			return PlayerPrefs.GetInt(key);
		}

		static void Hit()
		{
			// What EnemyProjectileHitPlayerCommand sends when a projectile reaches the player.
			Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.Projectile);
			// One frame lets the game-over handling react before the test asserts.
			Step();
		}

		[Fact]
		public void PowerUpPrompt_BuyingAnAreaSkipPaysCoinsAndTheRunStartsWithIt()
		{
			LoadGame();
			// 2500 coins to start; the 500 left after one purchase shows that a single area skip
			// costs 2000 here.
			Get<IPermanentDataService>().playerCoins = 2500;
			Assert.Same(Screens.powerUpPromptScreen, Screens.currentScreen);

			Tap(prompt.skipAreaButton);
			Assert.Same(Screens.buyPowerUpScreen, Screens.currentScreen);
			Tap(buy.buyButton);
			// Back returns to the prompt, whose amount label now shows the one skip bought.
			Tap(buy.backButton);

			Assert.Same(Screens.powerUpPromptScreen, Screens.currentScreen);
			Assert.Equal(500, Get<CoinsModel>().playerCoins);
			Assert.Equal("1", prompt.skipAreaAmountText.GetComponent<UILabel>().text);
			StartRun();
			Assert.Same(Screens.gameScreen, Screens.currentScreen);
			Assert.True(powerUpBar.areaSkipHolder.activeSelf);
			// Using the skip from the in-run bar spends it, taking the single-use count from 1 to
			// 0.
			Tap(powerUpBar.areaSkipButton);
			Assert.Equal(0, Get<PowerUpSingleUseModel>().GetSingleUseAmount(PowerUpSingleUse.AreaSkip));
			NoErrors();
		}

		[Fact]
		public void Tutorial_FirstRunPlaysTheStepsAndCompletingItIsSaved()
		{
			// Passing false leaves the completion flag unwritten, so this run plays the tutorial.
			LoadGame(tutorialDone: false);
			TutorialPopUpTextView text = Screens.popUpPanel.GetComponent<TutorialPopUpTextView>();
			StartRun();
			// The first tutorial area moves in, then step one points at its target.
			Wait(3);
			TutorialModel tutorial = Get<TutorialModel>();
			Assert.True(tutorial.pointer != null && tutorial.pointer.activeSelf);
			Assert.Equal("tutorialStepOne", text.popUpText.GetComponent<UILabel>().text);

			// One completion broadcast per tutorial area, each followed by three seconds for the
			// next area and step to come in; after the last one the tutorial is over and its text
			// hidden.
			int steps = Get<IGenerateAreaModel>().tutorialAreas.Count;
			for (int i = 0; i < steps; i++)
			{
				// What each step command sends once the player has done what it asks.
				Messenger.Broadcast("TUTORIAL_STEP_COMPLETE");
				Wait(3);
			}

			Assert.False(tutorial.playTutorial);
			Assert.False(text.popUpText.activeSelf);
			// The test expects sending the app to the background to persist the completion, which
			// Saved then reads back from the file as 1.
			EngineHost.SendApplicationPause(true);
			Assert.Equal(1, Saved("PLAY_TUTORIAL"));
			NoErrors();
		}

		[Fact]
		public void Tutorial_ReplayFromTheMenuPlaysTheIntroAndSkipGoesBackToTheMenu()
		{
			// Marked done beforehand, so the 0 read back later shows that the tutorial button
			// reset it for a replay.
			PlayerPrefs.SetInt("PLAY_TUTORIAL", 1);
			Load("MenuScene");
			SettingsScreenView settings = Screens.settingsScreen.GetComponent<SettingsScreenView>();
			// MENU_SCREEN puts the menu up so its settings button can be tapped.
			Messenger.Broadcast("MENU_SCREEN");
			Tap(MenuView.settingsButton);

			Tap(settings.tutorialButton);
			// Only the intro scene has been asked for, time runs normally and the saved flag is 0,
			// so the tutorial plays in the next game.
			Assert.Equal(new[] { "IntroScene" }, scenesAsked);
			Assert.Equal(0, Saved("PLAY_TUTORIAL"));
			Assert.Equal(1f, Time.timeScale);

			// Looked up by name because the intro screen belongs to the intro scene the tap just
			// loaded.
			Tap(EngineHost.Find("IntroScreen").GetComponent<IntroScreenView>().skipButton);
			Assert.Equal(new[] { "IntroScene", "MenuScene" }, scenesAsked);
			NoErrors();
		}

		[Fact]
		public void Pause_StopsTimeResumesAfterTheCountdownAndTheAppGoingAwayPausesAndSaves()
		{
			LoadGame();
			StartRun();

			Tap(hud.pauseButton);
			Assert.Same(Screens.pauseScreen, Screens.currentScreen);
			Assert.Equal(0f, Time.timeScale);

			// Resume returns to the HUD but time stays stopped during the countdown; it is back at
			// 1 only after the three-second wait.
			Tap(pause.resumeButton);
			Assert.Same(Screens.gameScreen, Screens.currentScreen);
			Assert.Equal(0f, Time.timeScale);
			Wait(3);
			Assert.Equal(1f, Time.timeScale);

			// 40 coins are earned and then the app leaves and returns; coming back mid-run opens
			// the pause screen, and leaving wrote the 40 coins to the file.
			Messenger.Broadcast<int>("INCREASE_COIN_AMOUNT", 40);
			EngineHost.SendApplicationPause(true);
			EngineHost.SendApplicationPause(false);
			// One frame after the return lets the pause take effect.
			Step();
			Assert.Same(Screens.pauseScreen, Screens.currentScreen);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(40, Saved("PlayerCoinsValue"));
			NoErrors();
		}

		[Fact]
		public void Pause_TheAppComingBackWhileOnThePromptDoesNotPause()
		{
			// The same leave-and-return as the pause test, but before StartRun: the prompt stays
			// current and time is not stopped.
			LoadGame();
			Wait(1);

			EngineHost.SendApplicationPause(true);
			EngineHost.SendApplicationPause(false);
			Step();

			Assert.Same(Screens.powerUpPromptScreen, Screens.currentScreen);
			Assert.False(Screens.pauseScreen.activeSelf);
			Assert.Equal(1f, Time.timeScale);
			NoErrors();
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void Continue_PayingARubyOrWatchingAVideoContinuesTheRun(bool video)
		{
			LoadGame();
			// Three rubies to start: the ruby path costs one (3 becomes 2) and the video path
			// costs none (it stays 3).
			Get<PremiumCurrencyModel>().IncreasePlayerPremiumCurrency(3);
			// This flag decides both which continue button is tapped and whether a video can be
			// watched.
			AdColony.videoAvailableForTests = video;
			StartRun();

			Hit();
			Assert.Same(Screens.contineScreen, Screens.currentScreen);
			Assert.Equal(0f, Time.timeScale);
			Wait(0.5f);
			Tap(video ? continueView.videoAdvertButton : continueView.continueButton);

			Assert.Same(Screens.gameScreen, Screens.currentScreen);
			Assert.Equal(video ? 3 : 2, Get<PremiumCurrencyModel>().playerPremiumCurrency);
			// After continuing, time comes back to 1 only after the three-second countdown, and
			// the state is Running again.
			Wait(3);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(GameState.Running, Get<GameStateModel>().state);
			NoErrors();
		}

		[Fact]
		public void Continue_WithTooFewRubiesOffersRubiesAndTheRunStaysStopped()
		{
			LoadGame();
			NotEnoughRubiesScreenView upSell = Screens.notEnoughRubiesScreen.GetComponent<NotEnoughRubiesScreenView>();
			GameObject pile = EngineHost.Find("PileOfRubies");
			GameObject crown = EngineHost.Find("CrownOfRubies");
			// Starting at Null means a PileOfRubies value afterwards can only have come from the
			// up-sell's buy button.
			ExternalStoreItemID asked = ExternalStoreItemID.Null;
			// Records the item id sent with the external currency purchase request.
			Messenger.AddListener<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", id => asked = id);
			StartRun();

			Hit();
			Wait(0.5f);
			// With no rubies, the continue button cannot pay: the up-sell replaces the continue
			// screen, no payment starts and time stays stopped.
			Tap(continueView.continueButton);

			Assert.Same(Screens.notEnoughRubiesScreen, Screens.currentScreen);
			Assert.False(Screens.contineScreen.activeSelf);
			Assert.Equal(0, Get<PremiumCurrencyModel>().playerPremiumCurrency);
			Assert.False(Get<PaymentModel>().paymentInProgress);
			Assert.Equal(0f, Time.timeScale);
			// The up-sell offers the pile and not the crown, and its buy button then asks for that
			// pile.
			Assert.True(pile.activeSelf);
			Assert.False(crown.activeSelf);
			Tap(upSell.buyButton);
			Assert.Equal(ExternalStoreItemID.PileOfRubies, asked);
			NoErrors();
		}

		[Fact]
		public void GameOver_DecliningTheContinueShowsTheResultsAndPlayGoesToTheMenuWithCoinsAndBestScoreSaved()
		{
			LoadGame();
			// A player who has answered the rate-app prompt: it does not come over the results.
			Get<RateAppModel>().rateApp = false;
			StartRun();
			// 120 points and 25 coins during the run; the results later show 120 as both score and
			// best, and 25 as the session's coins.
			Messenger.Broadcast<AddScore>("ADD_SCORE", new AddScore { amount = 120, addScore = true });
			Messenger.Broadcast<int>("INCREASE_COIN_AMOUNT", 25);
			Step();
			Assert.True(highScore.highScoreHolder.activeSelf);

			Hit();
			// Eight seconds without a tap lets the continue offer lapse, which is the declining
			// this test means; the state is then Finished.
			Wait(8);
			Assert.Same(Screens.gameOverScreen, Screens.currentScreen);
			Assert.Equal(GameState.Finished, Get<GameStateModel>().state);
			Wait(3);
			Assert.Equal("120", gameOver.score.GetComponent<UILabel>().text);
			Assert.Equal("120", gameOver.bestScore.GetComponent<UILabel>().text);
			Assert.Equal("25", gameOver.coinsInSession.GetComponent<UILabel>().text);

			// The double-coins screen opens from the results and its back button returns there,
			// and the coins are still saved as 25 below.
			Tap(gameOver.doubleCoinsButton);
			Assert.Same(Screens.doubleCoinsScreen, Screens.currentScreen);
			Tap(doubleCoins.backButton);
			Assert.Same(Screens.gameOverScreen, Screens.currentScreen);

			Tap(gameOver.playButton);
			// Three frames let the menu loading scene go on to ask for the menu scene, giving the
			// two-name sequence.
			Step(3);
			Assert.Equal(new[] { "MenuLoadingScene", "MenuScene" }, scenesAsked);
			Assert.Equal(25, Saved("PlayerCoinsValue"));
			Assert.Equal(120, Saved("BEST_SCORE"));
			NoErrors();
		}

		[Fact]
		public void GameOver_TheFacebookButtonPostsTheScoreThroughFacebookWhichAsksForALogin()
		{
			LoadGame();
			// The results as the run's end shows them; the login the saved score asks for there has failed two frames on.
			Messenger.Broadcast("GAME_OVER_SCREEN");
			Step(2);
			// Set up after the two frames, so only a login failure caused by the button tap
			// counts.
			bool loginFailed = false;
			// What the leaderboard service sends when Facebook's login fails.
			Messenger.AddListener("DATA_NOT_LOADED", () => loginFailed = true);

			Tap(gameOver.postToFacebookButton);
			// One frame for the button's post to ask for a login and for that login to fail.
			Step();

			Assert.True(loginFailed);
			NoErrors();
		}

		[Fact]
		public void Quit_FromThePauseScreenLeavesTheRunForTheMenuLoadingScene()
		{
			LoadGame();
			StartRun();

			Tap(hud.pauseButton);
			// Menu on the pause screen first asks for confirmation on the quit screen; quitting
			// then asks only for the menu loading scene and puts time back to 1, although the run
			// was paused.
			Tap(pause.menuButton);
			Assert.Same(Screens.quitScreen, Screens.currentScreen);
			Tap(quit.quitButton);

			Assert.Equal(new[] { "MenuLoadingScene" }, scenesAsked);
			Assert.Equal(1f, Time.timeScale);
			NoErrors();
		}
	}
}
