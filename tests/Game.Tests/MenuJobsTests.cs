/*
 * Exercises the title, menu, game and loading scenes through xUnit. Tests load a scene, broadcast
 * messenger events, tap views or press Escape, and advance frames. They then check the current and
 * previous screens held by ScreenModel, the active state of screen objects, audio sources and
 * player prefs. The constructor clears the recorded web view address, email composer and shown
 * interstitial, so any value seen afterwards comes from the test itself. LoadMenu closes the
 * new-in-update screen and broadcasts MENU_SCREEN, so tests built on it start with the goals
 * screen current; tests that need the update screen load the menu scene directly.
 */
using System.Linq;
using UnityEngine;
using View.AboutUsScreen;
using View.EncyclopediaScreen;
using View.LanguageScreen;
using View.NewInUpdateScreen;
using View.SettingsScreen;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Title, screen navigation, back button, language, settings and about us, audio, encyclopedia,
	/// new in update and the quit screen.
	/// </summary>
	public class MenuJobsTests : SceneTest
	{
		public MenuJobsTests()
		{
			// Reset before each test, so a non-null value afterwards comes from the test's own
			// taps.
			EtceteraAndroid.webViewUrl = null;
			EtceteraAndroid.emailComposer = null;
			ChartboostAndroid.interstitialShowing = null;
		}

		static ScreenModel Screens { get { return Get<ScreenModel>(); } }

		static void Escape()
		{
			// The key press is handled during the frame that follows, so each caller can assert
			// its effect right after this returns.
			EngineHost.SetKeyDown(KeyCode.Escape);
			Step();
		}

		// The menu as a returning player sees it: the new-in-update screen already seen, so the menu (and its goals panel) is current.
		void LoadMenu()
		{
			Load("MenuScene");
			// Closing the update screen first is what leaves the goals screen current once
			// MENU_SCREEN is broadcast.
			Get<NewInUpdateScreenPresentation>().Close();
			Messenger.Broadcast("MENU_SCREEN");
			Step();
		}

		static AudioSource Playing(string name)
		{
			// Only active objects with that name count, and Single fails the test unless exactly
			// one of their sources is playing; an object without an AudioSource would throw on
			// isPlaying.
			return EngineHost.sceneObjects.Where(go => go.name == name && go.activeInHierarchy)
				.Select(go => go.GetComponent<AudioSource>()).Single(source => source.isPlaying);
		}

		// ---- 2. Title screen ----

		[Fact]
		public void TitleShowsOnLoadHidesForSettingsAndBackQuits()
		{
			// The title screen is current on load; SETTINGS hides it, and once TITLE_SCREEN brings
			// it back, Escape requests the quit at once with no alert.
			Load("TitleScene");
			Assert.Same(Screens.titleScreen, Screens.currentScreen);
			Assert.True(Screens.titleScreen.activeSelf);

			Messenger.Broadcast("SETTINGS");
			Assert.False(Screens.titleScreen.activeSelf);

			Messenger.Broadcast("TITLE_SCREEN");
			Escape();
			Assert.True(EngineHost.quitRequested);
			NoErrors();
		}

		// ---- 3. Screen navigation ----

		[Fact]
		public void MenuButtonMakesItsScreenCurrentAndMenuScreenComesBack()
		{
			LoadMenu();
			Assert.Same(EngineHost.Find("menuScreen"), Screens.menuScreen);
			// With the menu up, the object named menuScreen is the model's menu screen, while
			// currentScreen is the goals screen.
			Assert.Same(Screens.goalsScreen, Screens.currentScreen);

			// Treasure hides both the menu and goals screens; MENU_SCREEN restores both and hides
			// treasure.
			Tap(MenuView.treasureButton);
			Assert.Same(Screens.treasureScreen, Screens.currentScreen);
			Assert.True(Screens.treasureScreen.activeSelf);
			Assert.False(Screens.menuScreen.activeSelf);
			Assert.False(Screens.goalsScreen.activeSelf);

			Messenger.Broadcast("MENU_SCREEN");
			Assert.Same(Screens.goalsScreen, Screens.currentScreen);
			Assert.True(Screens.menuScreen.activeSelf);
			Assert.False(Screens.treasureScreen.activeSelf);
			NoErrors();
		}

		[Fact]
		public void PopUpScreensGrowIntoPlaceAndThePurchaseScreenStaysOutOfTheHistory()
		{
			LoadMenu();
			Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
			// Pop-up screens start at scale 0.9 and reach 1 within 0.2 seconds, while the goals
			// screen behind stays at 1; the last argument compares to three decimal places.
			Assert.Equal(0.9f, Screens.encyclopediaScreen.transform.localScale.x, 3);
			Wait(0.2f);
			Assert.Equal(1f, Screens.encyclopediaScreen.transform.localScale.x, 3);
			Assert.Equal(1f, Screens.goalsScreen.transform.localScale.x, 3);

			// Shown through SetCurrentScreenActive, the purchase screen appears without becoming
			// current, and previousScreen still holds goals rather than the encyclopedia.
			Screens.SetCurrentScreenActive(Screens.purchaseScreen);
			Assert.True(Screens.purchaseScreen.activeSelf);
			Assert.Same(Screens.encyclopediaScreen, Screens.currentScreen);
			Assert.Same(Screens.goalsScreen, Screens.previousScreen);
			NoErrors();
		}

		// ---- 4. Back button ----

		[Fact]
		public void BackOnTheMenuAsksBeforeQuitting()
		{
			LoadMenu();
			// Escape on the menu only raises an alert; pressing its second button is what requests
			// the quit.
			Escape();
			Assert.NotNull(EtceteraAndroid.alert);
			Assert.False(EngineHost.quitRequested);

			EtceteraAndroid.pressAlertButton(EtceteraAndroid.alert.buttons[1]);
			Assert.True(EngineHost.quitRequested);
			NoErrors();
		}

		[Fact]
		public void BackFromAPopUpOrSettingsGoesToTheMenuAndFromOtherScreensToThePreviousOne()
		{
			// Loaded without LoadMenu, so the update screen is current and Escape can be seen
			// closing it to goals.
			Load("MenuScene");
			Assert.Same(Screens.newInUpdateScreenScreen, Screens.currentScreen);
			Escape();
			Assert.Same(Screens.goalsScreen, Screens.currentScreen);
			Assert.False(Screens.newInUpdateScreenScreen.activeSelf);

			Messenger.Broadcast("SETTINGS");
			// With language over settings, the first Escape goes back one step to settings and the
			// second goes from settings to the goals screen.
			Messenger.Broadcast("SETTINGS_LANGUAGE");
			Escape();
			Assert.Same(Screens.settingsScreen, Screens.currentScreen);
			Assert.False(Screens.languageScreen.activeSelf);

			Escape();
			Assert.Same(Screens.goalsScreen, Screens.currentScreen);
			Assert.False(Screens.settingsScreen.activeSelf);
			NoErrors();
		}

		[Fact]
		public void BackClosesAShownAdvertFirstAndNothingElse()
		{
			LoadMenu();
			// With the tutorial off, two trips to treasure and back and then half a second are
			// expected to bring up an interstitial; Escape then closes only the advert, raising no
			// alert and leaving goals current.
			Get<TutorialModel>().playTutorial = false;
			Tap(MenuView.treasureButton);
			Messenger.Broadcast("MENU_SCREEN");
			Tap(MenuView.treasureButton);
			Messenger.Broadcast("MENU_SCREEN");
			Wait(0.5f);
			Assert.NotNull(ChartboostAndroid.interstitialShowing);

			Escape();
			Assert.Null(ChartboostAndroid.interstitialShowing);
			Assert.Null(EtceteraAndroid.alert);
			Assert.Same(Screens.goalsScreen, Screens.currentScreen);
			NoErrors();
		}

		[Fact]
		public void BackAlertWhileBuyingACharacterFailsTheExternalPayment()
		{
			LoadMenu();
			// The first alert is sent before character select is open and is expected to fail
			// nothing; only the one sent on that screen counts, giving 1.
			int failed = 0;
			Messenger.AddListener("PAYMENT_FAIL_EXTERNAL", () => failed++);
			Messenger.Broadcast("BACK_BUTTON_ALERT");
			Tap(MenuView.characterSelectButton);
			Messenger.Broadcast("BACK_BUTTON_ALERT");
			Assert.Equal(1, failed);
			NoErrors();
		}

		[Fact]
		public void BackInARunResumesThePauseAndLeavesTheGameOverScreenForTheMenuLoadingScene()
		{
			Load("GameScene");
			// Escape on the pause screen starts exactly one countdown and hides the pause screen;
			// on the game over screen it leaves for the menu loading scene.
			Messenger.Broadcast("GAMESCREEN_PAUSE");
			Assert.Same(Screens.pauseScreen, Screens.currentScreen);
			int countdowns = 0;
			Messenger.AddListener("START_COUNTDOWN", () => countdowns++);
			Escape();
			Assert.Equal(1, countdowns);
			Assert.False(Screens.pauseScreen.activeSelf);

			Messenger.Broadcast("GAME_OVER_SCREEN");
			Assert.Same(Screens.gameOverScreen, Screens.currentScreen);
			Escape();
			Assert.Equal("MenuLoadingScene", Host.Scenes.currentScene);
			NoErrors();
		}

		[Fact]
		public void BackInALoadingSceneDoesNothing()
		{
			// Escape in a loading scene neither changes the scene nor requests a quit.
			Load("GameLoadingScene");
			Escape();
			Assert.Equal("GameLoadingScene", Host.Scenes.currentScene);
			Assert.False(EngineHost.quitRequested);
			NoErrors();
		}

		// ---- 5. Language ----

		[Fact]
		public void ChosenLanguageSetsTextAndFontAndIsReadAgainInTheNextScene()
		{
			LoadMenu();
			SettingsScreenView settings = Screens.settingsScreen.GetComponent<SettingsScreenView>();
			LanguageScreenView language = Screens.languageScreen.GetComponent<LanguageScreenView>();
			Tap(MenuView.settingsButton);
			Tap(settings.languageButton);
			Assert.Same(Screens.languageScreen, Screens.currentScreen);
			Assert.False(Screens.settingsScreen.activeSelf);

			Tap(language.japaneseButton);
			Assert.Equal("Japanese", Localization.instance.currentLanguage);
			// Japanese also sets the default font's replacement to the DejaVuSerif font loaded
			// from Resources.
			Assert.Same(Resources.Load("Fonts/DejaVuSerif", typeof(UIFont)), Get<LanguageModel>().defaultFont.replacement);
			Tap(language.backButton);
			Assert.Same(Screens.settingsScreen, Screens.currentScreen);
			Assert.False(Screens.languageScreen.activeSelf);

			Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
			// Overwritten with English after the scene change is asked for, so finding Japanese
			// two frames later shows that the next scene read the saved languageValue back.
			Localization.instance.currentLanguage = "English";
			Step(2);
			Assert.Equal("GameLoadingScene", Host.Scenes.currentScene);
			Assert.Equal((int)LanguageType.japanese, PlayerPrefs.GetInt("languageValue"));
			Assert.Equal("Japanese", Localization.instance.currentLanguage);
			NoErrors();
		}

		// ---- 6. Settings and about us ----

		[Fact]
		public void SettingsMuteMusicAndSoundEffectsAndSaveIt()
		{
			LoadMenu();
			SettingsScreenView settings = Screens.settingsScreen.GetComponent<SettingsScreenView>();
			Tap(MenuView.settingsButton);
			Assert.Same(Screens.settingsScreen, Screens.currentScreen);
			Assert.False(Screens.menuScreen.activeSelf);
			// A sound effect is started first, so there is a playing SelectTick source whose mute
			// state can be checked.
			Messenger.Broadcast("PLAY_AUDIO", AudioType.SelectTick);

			// Music toggles: two taps leave it unmuted and a third mutes it; one tap on sound
			// effects mutes them, including the tick already playing.
			Tap(settings.musicButton);
			Tap(settings.musicButton);
			Assert.False(AudioModel.menuMusic.mute);
			Tap(settings.musicButton);
			Tap(settings.soundEffectsButton);
			Assert.True(AudioModel.menuMusic.mute);
			Assert.True(Playing("SelectTick").mute);
			Tap(settings.backButton);
			Assert.Same(Screens.goalsScreen, Screens.currentScreen);
			Assert.True(Screens.menuScreen.activeSelf);

			// After the scene change, both mute flags read 1 from player prefs.
			Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
			Step(2);
			Assert.Equal(1, PlayerPrefs.GetInt("MuteMusic"));
			Assert.Equal(1, PlayerPrefs.GetInt("MuteSoundEffects"));
			NoErrors();
		}

		[Fact]
		public void AboutUsButtonsSendFeedbackVisitTheWebsiteRateTheAppAndGoBack()
		{
			LoadMenu();
			AboutUsScreenView view = Screens.aboutUsScreen.GetComponent<AboutUsScreenView>();
			Messenger.Broadcast("SETTINGS");
			Messenger.Broadcast("ABOUT_US_SCREEN");
			Step();
			Assert.Same(Screens.aboutUsScreen, Screens.currentScreen);
			Assert.False(Screens.settingsScreen.activeSelf);

			Tap(view.feedbackButton);
			Assert.NotNull(EtceteraAndroid.emailComposer);
			Tap(view.visitWebsiteButton);
			Assert.NotNull(EtceteraAndroid.webViewUrl);
			Tap(view.rateAppButton);
			Assert.StartsWith("market://", EngineHost.lastOpenedUrl);

			// Back from about us returns to settings, the screen it was opened over.
			Tap(view.backButton);
			Assert.Same(Screens.settingsScreen, Screens.currentScreen);
			Assert.False(Screens.aboutUsScreen.activeSelf);
			NoErrors();
		}

		// ---- 7. Audio and music ----

		[Fact]
		public void MenuMusicPlaysOnFromTheTitleIntoTheMenuPausesAndStops()
		{
			Load("TitleScene");
			// The same AudioSource carries into the menu scene, and only one active MenuMusic
			// object exists there, so the title's music is not duplicated.
			AudioSource music = AudioModel.menuMusic;
			Assert.True(music.isPlaying);
			Assert.True(music.loop);

			Messenger.Broadcast("GO_TO_MENU_SCENE");
			Step(2);
			Assert.Equal("MenuScene", Host.Scenes.currentScene);
			Assert.Same(music, AudioModel.menuMusic);
			Assert.True(music.isPlaying);
			Assert.Single(EngineHost.sceneObjects, go => go.name == "MenuMusic" && go.activeInHierarchy);

			Messenger.Broadcast("PAUSE_MENU_MUSIC");
			Assert.False(music.isPlaying);
			Messenger.Broadcast("PLAY_MENU_MUSIC");
			Assert.True(music.isPlaying);

			// Stopping destroys the music object a frame later, which Unity's bool conversion of
			// gameObject reports as false.
			Messenger.Broadcast("STOP_MENU_MUSIC");
			Step();
			Assert.False(music.isPlaying);
			Assert.False((bool)music.gameObject);
			NoErrors();
		}

		[Fact]
		public void SoundEffectPlaysFromThePoolGoesBackWhenItEndsAndPlaysMutedWhenMuted()
		{
			LoadMenu();
			Messenger.Broadcast("PLAY_AUDIO", AudioType.SelectTick);
			// After one second the tick has ended: its object is inactive and back under the
			// ObjectPool parent.
			AudioSource tick = Playing("SelectTick");
			Assert.False(tick.mute);

			Wait(1f);
			Assert.False(tick.gameObject.activeSelf);
			Assert.Equal("ObjectPool", tick.transform.parent.name);

			// Once effects are muted, a newly played tick from the pool is already muted.
			Messenger.Broadcast("MUTE_SOUND_EFFECTS");
			Messenger.Broadcast("PLAY_AUDIO", AudioType.SelectTick);
			Assert.True(Playing("SelectTick").mute);
			NoErrors();
		}

		[Fact]
		public void PausedSoundEffectsStayOutOfThePoolAndResume()
		{
			LoadMenu();
			Messenger.Broadcast("PLAY_AUDIO", AudioType.MysteryBox);
			AudioSource box = Playing("MysteryBox");

			// Paused, the MysteryBox source stops but its object stays active, so it stays out of
			// the pool and RESUME_GAME plays that same source again.
			Messenger.Broadcast("PAUSE_GAME");
			Step();
			Assert.False(box.isPlaying);
			Assert.True(box.gameObject.activeSelf);

			Messenger.Broadcast("RESUME_GAME");
			Assert.True(box.isPlaying);
			NoErrors();
		}

		[Fact]
		public void CoinRushMusicPausesTheGameMusicUntilItStops()
		{
			Load("GameScene");
			Wait(0.3f);
			AudioSource game = Playing("GameMusic");

			// Coin rush music pauses the game music, and stopping it resumes the game music.
			Messenger.Broadcast("PLAY_COIN_RUSH_MUSIC");
			AudioSource coinRush = Playing("CoinRushMusic");
			Assert.False(game.isPlaying);

			Messenger.Broadcast("STOP_COIN_RUSH_MUSIC");
			Assert.False(coinRush.isPlaying);
			Assert.True(game.isPlaying);
			NoErrors();
		}

		[Fact]
		public void GameMusicFadesInAndIsNotStartedWhileMusicIsMuted()
		{
			Load("GameScene");
			Wait(0.3f);
			AudioSource game = Playing("GameMusic");
			// The volume is sampled, and ten frames later it must have risen while still being
			// below 1, which shows a fade in progress.
			float volume = game.volume;
			Step(10);
			Assert.True(game.volume > volume && game.volume < 1f);

			// Paused, then muted, then asked to play: the game music stays stopped and muted.
			Messenger.Broadcast("PAUSE_GAME_MUSIC");
			Messenger.Broadcast("MUTE_MUSIC");
			Messenger.Broadcast("PLAY_GAME_MUSIC");
			Assert.False(game.isPlaying);
			Assert.True(game.mute);
			NoErrors();
		}

		// ---- 27. Encyclopedia, new in update, quit ----

		[Fact]
		public void EncyclopediaShowsATabAtATimeAndGoesBackToTheScreenItCameFrom()
		{
			LoadMenu();
			// Treasure is opened first, so the encyclopedia's back button has a screen to return
			// to other than the menu.
			Tap(MenuView.treasureButton);
			EncyclopediaScreenView view = Screens.encyclopediaScreen.GetComponent<EncyclopediaScreenView>();
			Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
			Step();
			Assert.Same(Screens.encyclopediaScreen, Screens.currentScreen);
			Assert.True(view.enemies.activeSelf);

			// Tabs are exclusive: obstacles and its on marker show while enemies and its marker
			// hide.
			Tap(view.obstaclesTab);
			Assert.True(view.obstacles.activeSelf && view.obstaclesTabOn.activeSelf);
			Assert.False(view.enemies.activeSelf || view.enemiesTabOn.activeSelf);

			Tap(view.backButton);
			Assert.Same(Screens.treasureScreen, Screens.currentScreen);
			Assert.False(Screens.encyclopediaScreen.activeSelf);
			NoErrors();
		}

		[Fact]
		public void NewInUpdateShowsUntilClosedOnce()
		{
			Load("MenuScene");
			NewInUpdateScreenView view = Screens.newInUpdateScreenScreen.GetComponent<NewInUpdateScreenView>();
			Assert.Same(Screens.newInUpdateScreenScreen, Screens.currentScreen);

			// One close is enough: reloading the menu scene two frames later neither makes the
			// update screen current nor shows it.
			Tap(view.closeButton);
			Assert.False(Screens.newInUpdateScreenScreen.activeSelf);

			Messenger.Broadcast("GO_TO_MENU_SCENE");
			Step(2);
			Assert.NotSame(Screens.newInUpdateScreenScreen, Screens.currentScreen);
			Assert.False(Screens.newInUpdateScreenScreen.activeSelf);
			NoErrors();
		}
	}
}
