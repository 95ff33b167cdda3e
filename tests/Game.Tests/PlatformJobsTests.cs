using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Prime31;
using Servers;
using UnityEngine;
using View.LeaderBoardScreen;
using View.MenuScreen.GetCoinsScren;
using View.MenuScreen.GetFreeCoinsScren;
using View.PlayWithYourFriendsScreen;
using View.RateAppScreen;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Leaderboards, achievements, in-app purchase, adverts, share and rate, push, analytics and the
	/// backend messages, from the scene's root to the SDK and server stand-ins.
	/// </summary>
	public class PlatformJobsTests : SceneTest
	{
		const string CrownOfRubiesSku = "com.tikimonkeys.crownofrubies";

		GameBackendServer backend;
		ReceiptServer receipts;

		public override void Dispose()
		{
			if (backend != null)
			{
				backend.Dispose();
				receipts.Dispose();
				Environment.SetEnvironmentVariable("GAME_BACKEND_URL", null);
				Environment.SetEnvironmentVariable("GAME_RECEIPT_URL", null);
			}
			base.Dispose();
		}

		// The server stand-ins on free loopback ports, with the settings pointing the game at them.
		void StartServers()
		{
			string backendUrl = FreeAddress(), receiptUrl = FreeAddress();
			backend = new GameBackendServer(backendUrl);
			receipts = new ReceiptServer(receiptUrl);
			backend.Start();
			receipts.Start();
			Environment.SetEnvironmentVariable("GAME_BACKEND_URL", backendUrl);
			Environment.SetEnvironmentVariable("GAME_RECEIPT_URL", receiptUrl);
		}

		static string FreeAddress()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return "http://127.0.0.1:" + port + "/";
		}

		// Runs frames until a server's answer has been handled.
		static void StepUntil(Func<bool> done)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!done())
			{
				Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
				Step();
				Thread.Sleep(5);
			}
		}

		// What is in lasting storage after the root's store saves and the store starts afresh from its file.
		static int SavedInt(string key)
		{
			Get<IStoreDataService>().Save();
			PlayerPrefs.UseFile(PlayerPrefs.filePath);
			return PlayerPrefs.GetInt(key);
		}

		// Not signed in, the friends' leaderboard says so and offers to connect; connecting fails and gives nothing.
		[Fact]
		public void LeaderboardNotSignedInOffersToConnect()
		{
			Load("MenuScene");
			GameObject screen = Get<ScreenModel>().leaderBoardScreen;
			LeaderBoardScreenView view = screen.GetComponent<LeaderBoardScreenView>();

			Messenger.Broadcast("LEADER_BOARD_SCREEN");
			Step();

			Assert.Same(screen, Get<ScreenModel>().currentScreen);
			Assert.True(view.connectHolder.activeSelf);
			Assert.False(view.loadingIcon.activeSelf);
			Assert.False(view.inviteButton.activeSelf);

			Tap(view.connectButton);
			Step();

			Assert.True(view.connectHolder.activeSelf);
			Assert.False(view.loadingIcon.activeSelf);
			Assert.False(Get<LeaderboardModel>().loggedIn);
			Assert.Equal(0, SavedInt("LeaderboardPreviousLogin"));
			NoErrors();
		}

		// The play-with-friends prompt comes with the power-up screen at most once a week; OK tries the login.
		[Fact]
		public void PlayWithFriendsPromptOnceAWeek()
		{
			Load("MenuScene");
			Get<IPermanentDataService>().playTutorial = false;
			GameObject screen = Get<ScreenModel>().playWithYourFriendsScreen;
			PlayWithYourFriendsScreenView view = screen.GetComponent<PlayWithYourFriendsScreenView>();

			Messenger.Broadcast("POWERUP_SCREEN");
			Step();
			Assert.True(screen.activeSelf);
			Assert.Equal("5", view.coinValueLabelText.GetComponent<UILabel>().text);

			Tap(view.okButton);
			Assert.False(screen.activeSelf);

			Messenger.Broadcast("POWERUP_SCREEN");
			Step();
			Assert.False(screen.activeSelf);
			Assert.InRange(DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalSeconds - SavedInt("LAST_PLAY_WITH_FRIENDS_REMINDER"), 0d, 60d);
			NoErrors();
		}

		// At game over a score that equals or beats the best is sent to the Play Games leaderboard.
		[Fact]
		public void GameOverScoreSentToLeaderboard()
		{
			Load("GameScene");
			Get<ScoreModel>().AddScore(50);

			Messenger.Broadcast("GAME_OVER_SCREEN");

			Assert.Equal(new[] { new KeyValuePair<string, long>("YOUR_LEADERBOARD_ID", Get<ScoreModel>().score) }, Social.scoresReported);
			NoErrors();
		}

		// Coins reaching 1000 report the achievement to Play Games, once.
		[Fact]
		public void CoinAchievementReportedOnce()
		{
			Load("MenuScene");
			GetFreeCoinsScreenPresentation freeCoins = Get<GetFreeCoinsScreenPresentation>();

			freeCoins.RewardFreeCoins(FreeCoinsTypes.RateTheApp);
			freeCoins.RewardFreeCoins(FreeCoinsTypes.EmailFriends);

			Assert.Equal(new[] { new KeyValuePair<string, double>(Achievements.CollectCoins1000, 100) }, Social.progressReported);
			NoErrors();
		}

		// The items are asked for at menu start; a purchase the store leaves unpaid, or whose receipt the check
		// refuses, fails and adds nothing.
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PurchaseNotPaidOrReceiptRefusedAddsNothing(bool paid)
		{
			StartServers();
			GoogleIAB.payForTests = paid;
			Load("MenuScene");
			Assert.NotNull(Get<PaymentModel>().GetExternalStoreItem(ExternalStoreItemID.CrownOfRubies));

			Messenger.Broadcast("EXTERNAL_BUY_CURRENCY", ExternalStoreItemID.CrownOfRubies);
			StepUntil(() => !Get<PaymentModel>().paymentInProgress);

			Assert.Equal(paid ? 1 : 0, receipts.receiptsChecked.Count);
			Assert.Equal("purchaseFailTitle", EtceteraAndroid.alert.title);
			Assert.Empty(GoogleIAB.consumedProducts);
			Assert.Equal(0, SavedInt("PlayerPremiumCurrency"));
			NoErrors();
		}

		// Paid, with the receipt accepted, the rubies are added, logged and saved.
		[Fact]
		public void PaidPurchaseWithAcceptedReceiptAddsRubies()
		{
			StartServers();
			receipts.acceptReceipts = true;
			GoogleIAB.payForTests = true;
			Load("MenuScene");
			GetCoinsPanelView pack = SceneView<GetCoinsPanelView>(panel => panel.externalStoreItemID == ExternalStoreItemID.CrownOfRubies);
			Tap(MenuView.coinsButton);
			Assert.Equal(Get<PaymentModel>().GetExternalStoreItem(ExternalStoreItemID.CrownOfRubies).formattedPrice, pack.priceText.GetComponent<UILabel>().text);

			Tap(pack.buyButton);
			StepUntil(() => !Get<PaymentModel>().paymentInProgress);

			Assert.Equal("stand-in-signature", receipts.receiptsChecked.Single()["signature"]);
			Assert.Equal(new[] { CrownOfRubiesSku }, GoogleIAB.consumedProducts);
			Assert.Contains(FlurryManager.loggedEvents, e => e.name == "EXTERNAL_ITEM_PURCHASED" && e.parameters.SequenceEqual(new[] { "CrownOfRubies" }));
			Assert.Equal(28, SavedInt("PlayerPremiumCurrency"));
			Assert.Equal(1, SavedInt("DisplayAdverts"));
			NoErrors();
		}

		// Double coins the store reports owned are restored silently at menu start.
		[Fact]
		public void OwnedDoubleCoinsRestoredAtMenuStart()
		{
			GoogleIAB.ownedPurchases.Add(new GooglePurchase { productId = "com.tikimonkeys.doublecoins", originalJson = "{}", signature = "s" });

			Load("MenuScene");

			Assert.Equal(1, SavedInt("DoubleCoins"));
			Assert.DoesNotContain(FlurryManager.loggedEvents, e => e.name == "EXTERNAL_ITEM_PURCHASED");
			Assert.Null(EtceteraAndroid.alert);
			NoErrors();
		}

		// The interstitial goes through Chartboost; the banner commands do nothing on Android.
		[Fact]
		public void InterstitialShownThroughChartboost()
		{
			Load("MenuScene");
			Get<IPermanentDataService>().playTutorial = false;
			Get<MenuScreenModel>().SetNewInUpdateViewed();

			Messenger.Broadcast("INTERSTITAL");
			Messenger.Broadcast("DISPLAY_BANNER_AD");
			Messenger.Broadcast("HIDE_BANNER_AD");
			Wait(0.6f);

			Assert.Equal(ChartBoostAndroid.LOCATION, ChartboostAndroid.interstitialShowing);
			NoErrors();
		}

		// The menu's free-ruby video: none available gives an alert, a watched one gives a ruby, saved.
		[Theory]
		[InlineData(false, 0)]
		[InlineData(true, 1)]
		public void FreeRubyVideo(bool videoAvailable, int rubies)
		{
			Load("MenuScene");
			AdColony.videoAvailableForTests = videoAvailable;

			Get<MenuScreenPresentation>().FreeRubyButton();

			Assert.Equal(videoAvailable ? null : "getFreeCoinsWatchVideo", EtceteraAndroid.alert == null ? null : EtceteraAndroid.alert.title);
			Assert.Equal(rubies, SavedInt("PlayerPremiumCurrency"));
			NoErrors();
		}

		// A free-coins panel's button reaches its share service call and pays its coins once, saved.
		[Theory]
		[InlineData(FreeCoinsTypes.EmailFriends, 250, "email composer")]
		[InlineData(FreeCoinsTypes.RateTheApp, 1000, "market://details?id=com.teldetixstudios.tikimonkeys")]
		[InlineData(FreeCoinsTypes.ShareGameFacebook, 500, "share")]
		public void FreeCoinsPanelRewardsOnce(FreeCoinsTypes type, int coins, string reached)
		{
			Load("MenuScene");
			GetFreeCoinsPanelView panel = SceneView<GetFreeCoinsPanelView>(p => p.freeCoinsType == type);
			Messenger.Broadcast("GET_FREE_COINS_SCREEN");
			Step();

			Tap(panel.getCoinsButton);
			Tap(panel.getCoinsButton);
			Wait(1);

			Assert.Equal(reached, EngineHost.lastOpenedUrl ?? (EtceteraAndroid.emailComposer != null ? "email composer" : FacebookAndroid.dialogsShown.SingleOrDefault()));
			Assert.True(panel.thankYouText.activeSelf);
			Assert.Equal(coins, SavedInt("PlayerCoinsValue"));
			Assert.Equal(1, SavedInt("FreeCoinsRewarded" + type));
			NoErrors();
		}

		// At game over the rate-app prompt shows; "never" turns it off for good.
		[Fact]
		public void RateAppShownAtGameOverUntilNever()
		{
			Load("GameScene");
			GameObject screen = Get<ScreenModel>().rateAppScreen;
			RateAppScreenView view = screen.GetComponent<RateAppScreenView>();

			Messenger.Broadcast("GAME_OVER_SCREEN");
			Step(2);
			Assert.Equal("shareServiceRateGoogleMessage", view.descriptionText.GetComponent<UILabel>().text);

			Tap(view.neverButton);

			Assert.False(screen.activeSelf);
			Assert.Equal(1, SavedInt("RATE_APP_" + BuildVersion.VERSION_NUMBER));
			NoErrors();
		}

		// The Google registration reaches the backend and the device id is kept; a later start with
		// the same id sends nothing.
		[Fact]
		public void PushRegistrationReachesBackendOnce()
		{
			StartServers();
			Load("MenuScene");
			StepUntil(() => Get<IPermanentDataService>().pushNotificationDeviceId != "");

			GameBackendServer.Device device = backend.registeredDevices.Single();
			Assert.Equal(Get<SettingsModel>().language.ToString(), device.language);
			Assert.Equal(device.deviceId, Get<IPermanentDataService>().pushNotificationDeviceId);

			Messenger.Broadcast("GO_TO_MENU_SCENE");
			Step(10);
			Assert.Single(backend.registeredDevices);
			NoErrors();
		}

		// The daily-challenge reminder is scheduled at menu start and replaced when the clock is checked again.
		[Fact]
		public void DailyChallengeNotificationRescheduled()
		{
			Load("MenuScene");
			int first = EtceteraAndroid.scheduledNotifications.Single().id;

			Messenger.Broadcast("DAILY_CHALLENGE_CHECK_TIME_REMAINING");

			EtceteraAndroid.Notification notification = EtceteraAndroid.scheduledNotifications.Single();
			Assert.NotEqual(first, notification.id);
			Assert.InRange(notification.secondsFromNow, 1, 86400);
			Assert.Equal(notification.id, SavedInt("DailyChallengeNotificationId"));
			NoErrors();
		}

		// A screen shown logs its event with Flurry.
		[Fact]
		public void ScreenEventReachesFlurry()
		{
			Load("MenuScene");

			Messenger.Broadcast("GET_FREE_COINS_SCREEN");

			Assert.Contains(FlurryManager.loggedEvents, e => e.name == "GET_FREE_COINS_SCREEN");
			NoErrors();
		}
	}
}
