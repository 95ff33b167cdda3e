using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Backend.Shared.Model;
using UnityEngine;
using View.DailyChallenge;
using View.DailyRewards;
using View.LevelUpScreen;
using View.MenuScreen.UpgradesScreen;
using View.WeeklyChallenge;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// From MenuMain: daily reward, daily challenge, weekly challenge, missions and goals, level up.
	/// </summary>
	public class ChallengeJobsTests : SceneTest
	{
		const int Hour = 3600;
		const int Day = 86400;

		readonly string backendUrl = Environment.GetEnvironmentVariable("GAME_BACKEND_URL");
		Servers.GameBackendServer backend;

		public override void Dispose()
		{
			// The variable is only changed when Backend ran, so it is restored only then; tests
			// that never call Backend leave it alone.
			if (backend != null)
			{
				Environment.SetEnvironmentVariable("GAME_BACKEND_URL", backendUrl);
				backend.Dispose();
			}
			base.Dispose();
		}

		// ---------------------------------------------------------------- 14 Daily reward

		[Fact]
		public void DailyReward_NextDayLoginPaysStreakRewardShowsItAndCollectGoesToMenu()
		{
			// Twenty hours ago lies inside the 18 to 48 hour window, so the streak moves from 2 to
			// day 3. Day 3 pays 750, which gives 1000 + 750 = 1750 below.
			Saved("LAST_LOGGED_IN", Now() - 20 * Hour);
			Saved("CONSECUTIVE_LOGINS", 2);
			Saved("PlayerCoinsValue", 1000);

			Load("MenuScene");
			ScreenModel screens = Get<ScreenModel>();
			// This is the panel for day 3, the day the streak reaches, so it is the one shown in
			// green with the amount.
			DailyRewardPanelView today = SceneView<DailyRewardPanelView>(panel => panel.day == 3);
			DailyRewardScreenView screen = screens.dailyRewardScreen.GetComponent<DailyRewardScreenView>();
			AppGoesAway();

			Assert.Equal(3, PlayerPrefs.GetInt("CONSECUTIVE_LOGINS"));
			Assert.Equal(1750, PlayerPrefs.GetInt("PlayerCoinsValue"));
			// The login time is reset to now, and the 5-second margin covers the time the test
			// itself takes.
			Assert.InRange(PlayerPrefs.GetInt("LAST_LOGGED_IN"), Now() - 5, Now());
			Assert.Same(screens.dailyRewardScreen, screens.currentScreen);
			Assert.True(today.backgroundGreen.activeSelf);
			Assert.Equal("750", Label(today.rewardAmount));

			// Collecting closes the reward screen and leaves the goals screen showing.
			Tap(screen.collectButton);
			Assert.False(screens.dailyRewardScreen.activeSelf);
			Assert.True(screens.goalsScreen.activeSelf);
			NoErrors();
		}

		[Theory]
		[InlineData(17, 2, 2, 0)]      // under 18 hours: no reward yet
		[InlineData(18, 2, 3, 750)]    // 18 hours: the next day of the streak
		[InlineData(48, 2, 3, 750)]    // 48 hours: still the streak
		[InlineData(49, 2, 0, 100)]    // 49 hours: the streak broke, the first day's reward again
		[InlineData(24, 6, 7, 1000)]   // past the fifth day the reward stays at 1000
		public void DailyReward_StreakAndDayBoundaries(int hoursAgo, int streak, int newStreak, int reward)
		{
			// The extra 60 seconds put the saved time just past each whole-hour mark. For example,
			// 48 means 48 h 1 min (still the streak) and 49 means 49 h 1 min (broken).
			Saved("LAST_LOGGED_IN", Now() - hoursAgo * Hour - 60);
			Saved("CONSECUTIVE_LOGINS", streak);

			Load("MenuScene");

			Assert.Equal(newStreak, PlayerPrefs.GetInt("CONSECUTIVE_LOGINS"));
			Assert.Equal(reward, PlayerPrefs.GetInt("PlayerCoinsValue"));
			// The reward screen shows exactly when some reward was paid.
			Assert.Equal(reward > 0, Get<ScreenModel>().dailyRewardScreen.activeSelf);
			NoErrors();
		}

		[Fact]
		public void DailyReward_FirstLoginStartsTheClockAndTheRewardIsPaidOnceADay()
		{
			// With no saved login time, this first load only stores now and pays nothing.
			Load("MenuScene");
			Assert.InRange(PlayerPrefs.GetInt("LAST_LOGGED_IN"), Now() - 5, Now());
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerCoinsValue"));

			// Thirty hours later, the unset streak goes from 0 to 1 and pays 250. The second load
			// sees a login time of now, so it pays nothing more.
			Saved("LAST_LOGGED_IN", Now() - 30 * Hour);
			Load("MenuScene");
			Load("MenuScene");

			Assert.Equal(250, PlayerPrefs.GetInt("PlayerCoinsValue"));
			Assert.Equal(1, PlayerPrefs.GetInt("CONSECUTIVE_LOGINS"));
			NoErrors();
		}

		// ---------------------------------------------------------------- 15 Daily challenge

		[Fact]
		public void DailyChallenge_NewDayStartsANewMapRemindsAndShowsIt()
		{
			// The clock is 1 day 1 h 30 min back. One whole day has passed, so the clock moves on
			// by Day and now sits 1 h 30 min back, which leaves 24 h − 1 h 30 min = 22 h 30 min to
			// the next day. The reminder and the time-left label check that figure.
			int clock = Now() - Day - Hour - 30 * 60;
			Saved("DAILY_CHALLENGE_CLOCK", clock);
			Saved("DAILY_CHALLENGE", 1);                 // yesterday's map was completed
			Saved("MAP_PIECES_COLLECTED", 9);
			Saved("CONSECUTIVE_DAILY_CHALLENGES_COMPLETE", 1);

			Load("MenuScene");
			ScreenModel screens = Get<ScreenModel>();
			DailyChallengeScreenView view = screens.dailyChallengeScreen.GetComponent<DailyChallengeScreenView>();
			Tap(MenuView.dailyChallengeButton);
			AppGoesAway();

			Assert.Equal(clock + Day, PlayerPrefs.GetInt("DAILY_CHALLENGE_CLOCK"));
			Assert.Equal(0, PlayerPrefs.GetInt("DAILY_CHALLENGE"));
			Assert.Equal(0, PlayerPrefs.GetInt("MAP_PIECES_COLLECTED"));
			// Yesterday's map was completed, so the streak grows from 1 to 2. The new day also
			// clears the map and its pieces.
			Assert.Equal(2, PlayerPrefs.GetInt("CONSECUTIVE_DAILY_CHALLENGES_COMPLETE"));
			EtceteraAndroid.Notification reminder = Assert.Single(EtceteraAndroid.scheduledNotifications);
			// The window from 22 h 29 min to 22 h 30 min allows for the seconds that pass before
			// the reminder is scheduled.
			Assert.InRange(reminder.secondsFromNow, 22 * Hour + 29 * 60, 22 * Hour + 30 * 60);
			// The reminder's id is saved, which ties the stored key to the one notification that
			// is scheduled.
			Assert.Equal(reminder.id, PlayerPrefs.GetInt("DailyChallengeNotificationId"));

			Assert.Same(screens.dailyChallengeScreen, screens.currentScreen);
			Assert.Matches(@"^22 : (29|30) : \d\d$", Label(view.timeLeftText));
			Assert.All(view.mapPieces, piece => Assert.False(piece.activeSelf));
			Assert.True(view.notCompletedDailyChallenge.activeSelf);
			Assert.True(view.nextDailyRewardAmountCoinsHolder.activeSelf);   // day 3 pays 750 coins
			NoErrors();
		}

		[Theory]
		[InlineData(49, 1, true, 0)]     // two days on: the streak restarts
		[InlineData(25, 1, false, 0)]    // yesterday's map unfinished: the streak restarts
		public void DailyChallenge_NewDayStreakRules(int hoursAgo, int streak, bool completed, int newStreak)
		{
			// For example, 49 / 24 = 2 whole days, so the clock advances 2 * Day and stays 1 hour
			// back. For 25 hours it advances one day and also stays 1 hour back.
			int clock = Now() - hoursAgo * Hour;
			Saved("DAILY_CHALLENGE_CLOCK", clock);
			Saved("DAILY_CHALLENGE", completed ? 1 : 0);
			Saved("MAP_PIECES_COLLECTED", 5);
			Saved("CONSECUTIVE_DAILY_CHALLENGES_COMPLETE", streak);

			Load("MenuScene");

			// The clock moves on by whole days and keeps the part of the day already gone.
			Assert.Equal(clock + hoursAgo / 24 * Day, PlayerPrefs.GetInt("DAILY_CHALLENGE_CLOCK"));
			Assert.Equal(newStreak, PlayerPrefs.GetInt("CONSECUTIVE_DAILY_CHALLENGES_COMPLETE"));
			// Any new day clears the collected pieces, whether the streak survives or not.
			Assert.Equal(0, PlayerPrefs.GetInt("MAP_PIECES_COLLECTED"));
			NoErrors();
		}

		[Fact]
		public void DailyChallenge_SameDayKeepsTheMap()
		{
			// Twenty-three hours ago is still the same challenge day, so nothing is reset. The
			// reminder falls 24 − 23 = 1 hour ahead, as the last assertion checks.
			int clock = Now() - 23 * Hour;
			Saved("DAILY_CHALLENGE_CLOCK", clock);
			Saved("MAP_PIECES_COLLECTED", 5);
			Saved("CONSECUTIVE_DAILY_CHALLENGES_COMPLETE", 1);

			Load("MenuScene");

			Assert.Equal(clock, PlayerPrefs.GetInt("DAILY_CHALLENGE_CLOCK"));
			Assert.Equal(5, PlayerPrefs.GetInt("MAP_PIECES_COLLECTED"));
			Assert.Equal(1, PlayerPrefs.GetInt("CONSECUTIVE_DAILY_CHALLENGES_COMPLETE"));
			Assert.InRange(Assert.Single(EtceteraAndroid.scheduledNotifications).secondsFromNow, Hour - 5, Hour);
			NoErrors();
		}

		[Theory]
		[InlineData(0, 250, 0, 0, false)]
		[InlineData(1, 0, 1, 0, false)]
		[InlineData(3, 0, 0, 1, false)]
		[InlineData(4, 0, 0, 0, true)]
		public void DailyChallenge_LastPieceThenSolvedMapPaysTheStreakReward(int streak, int coins, int cutlass, int areaSkip, bool ultimateBox)
		{
			// Eight saved pieces plus one collected message make 9, and DAILY_CHALLENGE turns 1.
			// Solving the map then pays by streak: 0 pays 250 coins, 1 a Cutlas, 3 an AreaSkip,
			// and 4 the ultimate mystery box.
			Saved("DAILY_CHALLENGE_CLOCK", Now() - Hour);
			Saved("MAP_PIECES_COLLECTED", 8);
			Saved("CONSECUTIVE_DAILY_CHALLENGES_COMPLETE", streak);
			Load("MenuScene");
			DailyChallengeModel model = Get<DailyChallengeModel>();

			// What the run's map-piece pickup and its slide tiles send.
			Messenger.Broadcast("DAILY_CHALLENGE_COLLECTED");
			Assert.Equal(9, PlayerPrefs.GetInt("MAP_PIECES_COLLECTED"));
			Assert.Equal(1, PlayerPrefs.GetInt("DAILY_CHALLENGE"));

			List<DailyChallengePiece> pieces = new List<DailyChallengePiece>();
			// The test asks the model for one slide piece per map piece, then moves each onto its
			// solved square, picked by the piece's count.
			for (int i = 0; i < DailyChallengeModel.MAX_MAP_PIECES; i++)
			{
				pieces.Add(model.GetDailyChallengeRandomSlidePiece());
			}
			bool tilesDown = false;
			Messenger.AddListener("DAILY_CHALLENGE_MOVE_TILES_DOWN", () => tilesDown = true);
			foreach (DailyChallengePiece piece in pieces)
			{
				// The tiles-down message must not come before the last piece is in place.
				Assert.False(tilesDown);
				DailyChallengePiece moved = piece;
				moved.gridPosition = model.GetCompletePositions()[piece.count];
				Messenger.Broadcast<DailyChallengePiece>("DAILY_CHALLENGE_PIECE_MOVED", moved);
			}
			Assert.True(tilesDown);
			// Frames run on after the map is solved, so the reward is paid before the values are
			// saved and read back.
			Wait(1.1f);
			AppGoesAway();

			Assert.Equal(coins, PlayerPrefs.GetInt("PlayerCoinsValue"));
			Assert.Equal(cutlass, PlayerPrefs.GetInt("POWER_UP_SINGLE_USE_Cutlas"));
			Assert.Equal(areaSkip, PlayerPrefs.GetInt("POWER_UP_SINGLE_USE_AreaSkip"));
			Assert.Equal(ultimateBox, Get<UltimateMysteryBoxModel>().ultimateMysteryBoxCollected);
			NoErrors();
		}

		[Fact]
		public void Run_MapPieceAndWeeklyTokenPickupsCountAndTheLastPieceOpensTheChallengeAreaWhoseTilesSlideIntoTheMap()
		{
			Saved("DAILY_CHALLENGE_CLOCK", Now() - Hour);
			Saved("MAP_PIECES_COLLECTED", 8);
			StartRun();
			DailyChallengePopUpView popUp = SceneView<DailyChallengePopUpView>();
			WeeklyChallengeGameView weekly = SceneView<WeeklyChallengeGameView>();
			// The pickups are only sent once the run is past its intro.
			Wait(3);   // the intro area and its camera zoom: the run is under way

			// What the map-piece and weekly-token pickups send when the player touches them.
			Messenger.Broadcast<InGamePowerUpType>("POWER_UP_COLLECTED", InGamePowerUpType.WeeklyChallenge);
			Messenger.Broadcast<InGamePowerUpType>("POWER_UP_COLLECTED", InGamePowerUpType.DailyChallenge);
			Step();
			Assert.True(popUp.dailyChallengePopUpHolder.activeSelf);
			Assert.True(popUp.dailyChallengeArea.activeSelf);
			// One weekly token of the 60 has been counted.
			Assert.Equal("1/60", Label(weekly.amountText));
			Wait(4);   // the challenge area moves in and touch comes back
			// The last map piece makes the next area the daily challenge area, with its slide
			// tiles.
			Assert.True(Get<AreaModel>().dailyChallengeArea);
			Assert.True(EngineHost.Find("DailyChallengeArea").activeInHierarchy);

			// The player drags each tile, by its picture (DailyChallengeSlidePieceN), onto its square of the map.
			bool solved = false;
			Messenger.AddListener("DAILY_CHALLENGE_COMPLETE", () => solved = true);
			Transform area = Get<IGenerateAreaModel>().currentArea;
			foreach (ActorTileSlide tile in area.GetComponentsInChildren<ActorTileSlide>())
			{
				// The character after "Piece" in the tile's name is a digit starting at 1 that
				// indexes the solved positions. For example, DailyChallengeSlidePiece3 gives '3' −
				// '1' = 2, the third position.
				Vector2 square = Get<DailyChallengeModel>().GetCompletePositions()[tile.name[tile.name.IndexOf("Piece") + 5] - '1'];
				// The square's x and y are the area's local x and z. They are turned into world
				// space and then into a screen point for the drag.
				Vector2 target = OnScreen(area.TransformPoint(new Vector3(square.x, 0f, square.y)));
				// Each drag is one touch that begins on the tile, moves to the square and ends
				// there, as a finger would.
				Touch(OnScreen(tile.gameObject), TouchPhase.Began);
				Touch(target, TouchPhase.Moved);
				Touch(target, TouchPhase.Ended);
			}
			Wait(1.5f);
			Assert.True(solved);
			AppGoesAway();

			Assert.Equal(9, PlayerPrefs.GetInt("MAP_PIECES_COLLECTED"));
			Assert.Equal(1, PlayerPrefs.GetInt("DAILY_CHALLENGE"));
			Assert.Equal(1, PlayerPrefs.GetInt("WEEKLY_CHALLENGE_TOKENS_COLLECTED"));
			NoErrors();
		}

		// ---------------------------------------------------------------- 16 Weekly challenge

		[Fact]
		public void WeeklyChallenge_RemainingTimeFromServerAndTheLastTokenCompletesTheWeek()
		{
			// The server port is reserved but not listening yet, so the menu's first request gets
			// no answer until Start below.
			Backend(false);
			Saved("PlayerPremiumCurrency", 10);
			Load("MenuScene");
			WeeklyChallengeModel model = Get<WeeklyChallengeModel>();
			WeeklyChallengeScreenView view = Get<ScreenModel>().weeklyChallengeScreen.GetComponent<WeeklyChallengeScreenView>();
			// The screen, opened before the server's answer is in, shows the time left once it is.
			Tap(MenuView.weeklyChallengeButton);
			backend.Start();
			// The value -1 means no remaining time has arrived yet.
			Assert.Equal(-1, model.milSecondsRemaining);
			WaitFor(model.GotDataFromBackend);
			Wait(1f);
			Assert.NotEqual("noConnectionTitle", Label(view.timeRemainingText));
			// The margins allow up to 5 s to have passed since the server answered, and 1 s of
			// clock drift the other way.
			long expected = Servers.GameBackendServer.MillisecondsToEndOfWeek(DateTimeOffset.UtcNow);
			Assert.InRange(model.milSecondsRemaining, expected - 5000, expected + 1000);
			DateTime today = DateTime.UtcNow.Date;
			// This is midnight UTC on the Monday of the current week, in milliseconds. (DayOfWeek
			// + 6) % 7 counts the days since Monday: for example, Sunday (0) gives 6 and Monday
			// (1) gives 0.
			string weekStart = new DateTimeOffset(today.AddDays(-(((int)today.DayOfWeek + 6) % 7)), TimeSpan.Zero).ToUnixTimeMilliseconds().ToString();
			Assert.Equal(weekStart, PlayerPrefs.GetString("WEEKLY_CHALLENGE_TIME_STAMP"));

			// What the run's token pickups send.
			for (int token = 0; token < model.MAX_TOKENS; token++)
			{
				Messenger.Broadcast("WEEKLY_CHALLENGE_TOKEN_COLLECTED");
			}
			// Leaving and reopening the screen redraws its labels with the finished week.
			Tap(view.backButton);
			Tap(MenuView.weeklyChallengeButton);
			AppGoesAway();

			Assert.Equal(60, PlayerPrefs.GetInt("WEEKLY_CHALLENGE_TOKENS_COLLECTED"));
			Assert.Equal(1, PlayerPrefs.GetInt("WEEKLY_CHALLENGE_WEEKS_COMPLETED"));
			// Completing the week adds 5 rubies: 10 + 5 = 15.
			Assert.Equal(15, PlayerPrefs.GetInt("PlayerPremiumCurrency"));
			Assert.Equal("60 / 60", Label(view.remainingTokensText));
			Assert.Equal("1", Label(view.weeksCompletedText));
			Assert.True(view.completeHolder.activeSelf);

			// Later in the same week the server's answer keeps the week's tokens.
			Load("MenuScene");
			WaitFor(Get<WeeklyChallengeModel>().GotDataFromBackend);
			Assert.Equal(weekStart, PlayerPrefs.GetString("WEEKLY_CHALLENGE_TIME_STAMP"));
			Assert.Equal(60, PlayerPrefs.GetInt("WEEKLY_CHALLENGE_TOKENS_COLLECTED"));
			NoErrors();
		}

		[Theory]
		[InlineData(86400001, true)]     // more than a day after the stored week start: a new week
		[InlineData(86400000, false)]
		public void WeeklyChallenge_NewWeekResetsTheTokens(long msAfterStored, bool newWeek)
		{
			Backend(false);
			// The stored week start is in milliseconds, kept as a string like the server's stamp.
			Saved("WEEKLY_CHALLENGE_TIME_STAMP", "1000000000000");
			Saved("WEEKLY_CHALLENGE_TOKENS_COLLECTED", 30);
			Load("MenuScene");

			// The server's answer, as the backend command hands it on.
			string serverStamp = (1000000000000 + msAfterStored).ToString();
			// The remaining time passed here (3 days in ms) plays no part in the checks. Only the
			// stamp's distance from the stored one decides: 1000086400001 is more than a day on,
			// so it resets 30 tokens to 0 and is stored.
			Messenger.Broadcast<WeeklyChallengeTimeRemaining>("WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP", new WeeklyChallengeTimeRemaining(3 * Day * 1000L, serverStamp));

			Assert.Equal(newWeek ? 0 : 30, PlayerPrefs.GetInt("WEEKLY_CHALLENGE_TOKENS_COLLECTED"));
			Assert.Equal(newWeek ? serverStamp : "1000000000000", PlayerPrefs.GetString("WEEKLY_CHALLENGE_TIME_STAMP"));
			NoErrors();
		}

		[Fact]
		public void WeeklyChallenge_NoServerShowsNoConnection()
		{
			// Nothing will ever listen on the reserved port, so the request fails.
			Backend(false);
			Load("MenuScene");
			Wait(1f);
			// The real-time pause lets the background request fail before the next frame reads its
			// result.
			Thread.Sleep(200);
			Step();
			Assert.False(Get<WeeklyChallengeModel>().GotDataFromBackend());
			WeeklyChallengeScreenView view = Get<ScreenModel>().weeklyChallengeScreen.GetComponent<WeeklyChallengeScreenView>();
			Tap(MenuView.weeklyChallengeButton);
			// With no server answer, the label shows the noConnectionTitle key.
			Assert.Equal("noConnectionTitle", Label(view.timeRemainingText));
			NoErrors();
		}

		// ---------------------------------------------------------------- 17 Missions and goals

		[Fact]
		public void Mission_SkipGoalByPayingCompletesItAndSavesIt()
		{
			// Skipping goal 0 costs 1500, so 5000 − 1500 = 3500. The set position stays 0 because
			// only one of the three goals is done.
			Saved("PlayerCoinsValue", 5000);
			bool gameOver = false;
			GoalSkipPanelView panel = MenuWithMissions(0);
			Messenger.AddListener("GAME_OVER_SCREEN", () => gameOver = true);
			Assert.Equal("1500", panel.currencyCost.GetComponent<UILabel>().text);

			Tap(panel.currencyButton);
			Wait(0.2f);
			AppGoesAway();

			Assert.Equal(3500, PlayerPrefs.GetInt("PlayerCoinsValue"));
			Assert.Equal(1, PlayerPrefs.GetInt("MissionGoalComplete0"));
			Assert.Equal(0, PlayerPrefs.GetInt("MissionSetPosition"));
			Assert.Equal("completed", Label(panel.currencyCost));
			Assert.False(panel.currencyButton.activeSelf);
			Assert.True(gameOver);   // no set completed: no level up
			NoErrors();
		}

		[Fact]
		public void Mission_SkipWithoutEnoughCoinsLeavesTheGoal()
		{
			// One coin short of the 1500 skip cost, so the payment is refused and nothing changes.
			Saved("PlayerCoinsValue", 1499);
			bool refused = false;
			GoalSkipPanelView panel = MenuWithMissions(1);
			Messenger.AddListener("PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY", () => refused = true);

			Tap(panel.currencyButton);
			Wait(0.2f);

			Assert.True(refused);
			Assert.Equal(1499, PlayerPrefs.GetInt("PlayerCoinsValue"));
			Assert.Equal(0, PlayerPrefs.GetInt("MissionGoalComplete1"));
			Assert.True(panel.currencyButton.activeSelf);
			NoErrors();
		}

		[Theory]
		[InlineData(300, false, true)]    // spending exactly the amount reaches the goal
		[InlineData(301, false, false)]
		[InlineData(300, true, false)]    // no goal is checked during the tutorial
		public void Mission_GoalThresholdCheckedAfterAScreenChange(int amount, bool tutorial, bool complete)
		{
			Saved("PlayerCoinsValue", 1000);
			// A value of 1 marks the tutorial as done, and 0 keeps it pending, which blocks goal
			// checks.
			Saved("PLAY_TUTORIAL", tutorial ? 0 : 1);
			MenuWithMissions(0, Set(Goal(MissionTypes.SpendCoins, amount), Goal(MissionTypes.ClearAreas, 5), Goal(MissionTypes.Score, 5000), MissionReward.Coins250));
			Assert.Equal(0, PlayerPrefs.GetInt("MissionGoalComplete0"));

			// The payment of 300 feeds the coins-spent counter, and the screen change that follows
			// triggers the goal check.
			Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", new InternalPaymentDetails { paymentType = InternalPaymentType.SoftCurrency, paymentAmount = 300, callbackMessage = "TEST_BOUGHT" });
			Messenger.Broadcast("UPGRADES_SCREEN");
			// Two frames pass before the counter and the goal flag are read.
			Step(2);

			Assert.Equal(300, PlayerPrefs.GetInt("PlayerCoinsSpentInMission"));
			Assert.Equal(complete ? 1 : 0, PlayerPrefs.GetInt("MissionGoalComplete0"));
			NoErrors();
		}

		[Theory]
		[InlineData(2, false)]
		[InlineData(3, true)]
		public void Mission_SetGoalCountsOnlyThisSetsProgress(int combosInMission, bool complete)
		{
			// The goal counts only the in-mission total (2 or 3 against 3), not the 10 reached
			// before.
			Saved("TOTAL_AMOUNT_OF_MAX_COMBOS", 10);   // reached in earlier sets
			Saved("TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION", combosInMission);
			MenuWithMissions(0, Set(Goal(MissionTypes.MaxCombo, 3), Goal(MissionTypes.ClearAreas, 5), Goal(MissionTypes.Score, 5000), MissionReward.Coins250));

			Assert.Equal(combosInMission, Get<MissionModel>().GetCurrentMissionData(0));
			Assert.Equal(complete ? 1 : 0, PlayerPrefs.GetInt("MissionGoalComplete0"));
			NoErrors();
		}

		// ---------------------------------------------------------------- 18 Level up

		[Theory]
		[InlineData(MissionReward.Coins250, 2000 - 1500 + 250, 3)]
		[InlineData(MissionReward.Ruby1, 2000 - 1500, 3 + 1)]
		public void LevelUp_CompletedSetPaysItsRewardShowsLevelUpThenGameOver(MissionReward reward, int coins, int rubies)
		{
			Saved("PlayerCoinsValue", 2000);
			Saved("PlayerPremiumCurrency", 3);
			// Goals 0 and 1 are already done, so skipping goal 2 completes the set. The skip costs
			// 1500: 2000 − 1500 = 500, plus the set's reward.
			Saved("MissionGoalComplete0", 1);
			Saved("MissionGoalComplete1", 1);
			Saved("PlayerCoinsSpentInMission", 40);
			MissionGoals first = Set(Goal(MissionTypes.ClearAreas, 5), Goal(MissionTypes.Score, 5000), Goal(MissionTypes.SpendCoins, 9000), reward);
			GoalSkipPanelView panel = MenuWithMissions(2, first, Set(Goal(MissionTypes.ClearAreas, 9), Goal(MissionTypes.Score, 9000), Goal(MissionTypes.SpendCoins, 9000), MissionReward.Coins250));
			GameObject levelUpScreen = Get<ScreenModel>().levelUpScreen;
			LevelUpScreenView levelUp = SceneView<LevelUpScreenView>();
			bool gameOver = false;
			Messenger.AddListener("GAME_OVER_SCREEN", () => gameOver = true);

			Tap(panel.currencyButton);
			Wait(1.5f);   // after the purchase pop-up
			AppGoesAway();

			Assert.Equal(coins, PlayerPrefs.GetInt("PlayerCoinsValue"));
			Assert.Equal(rubies, PlayerPrefs.GetInt("PlayerPremiumCurrency"));
			Assert.Equal(1, PlayerPrefs.GetInt("MissionSetPosition"));
			for (int goal = 0; goal < 3; goal++)
			{
				Assert.Equal(0, PlayerPrefs.GetInt("MissionGoalComplete" + goal));
			}
			// A finished set resets the coins-spent counter along with the goal flags.
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerCoinsSpentInMission"));
			// Goal 0 now refers to the second set's first goal.
			Assert.Same(MissionData.GetMissionGoals()[1].firstGoal, Get<MissionModel>().GetCurrentMissionGoal(0));
			// The skip cost goes from 1500 to 1600 for the next set.
			Assert.Equal("1600", Label(panel.currencyCost));   // the next set's goals cost 100 more to skip
			Assert.True(panel.currencyButton.activeSelf);
			Assert.True(levelUpScreen.activeSelf);
			Assert.Equal("x2", Label(levelUp.multiplierText));
			bool coinReward = reward == MissionReward.Coins250;
			Assert.Equal(coinReward, levelUp.coins.activeSelf);
			Assert.Equal(!coinReward, levelUp.ruby.activeSelf);
			Assert.Equal(coinReward ? "250" : "1", Label(coinReward ? levelUp.coinsText : levelUp.rubyText));
			Assert.False(gameOver);

			Wait(4f);   // the level-up pop-up closes, then the game-over screen follows
			Assert.False(levelUpScreen.activeSelf);
			Assert.True(gameOver);
			NoErrors();
		}

		// ---------------------------------------------------------------- helpers

		static int Now()
		{
			// Returns whole seconds since 1 Jan 1970, taken from local DateTime.Now, as an int.
			// The saved clock keys in these tests hold this value.
			return (int)DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
		}

		static void Saved(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
		}

		static void Saved(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
		}

		/// <summary>The app goes to the background, which saves; the saved-data file is read back.</summary>
		static void AppGoesAway()
		{
			// Pausing the app sends the pause. UseFile with the same path then drops the values in
			// memory, so later reads load only what was written to the file.
			EngineHost.SendApplicationPause(true);
			PlayerPrefs.UseFile(PlayerPrefs.filePath);
		}

		static string Label(GameObject labelObject)
		{
			return labelObject.GetComponent<UILabel>().text;
		}

		static MissionGoal Goal(MissionTypes type, int amount)
		{
			return new MissionGoal { goal = type, amount = amount };
		}

		static MissionGoals Set(MissionGoal first, MissionGoal second, MissionGoal third, MissionReward reward)
		{
			return new MissionGoals { firstGoal = first, secondGoal = second, thridGoal = third, missionReward = reward };
		}

		/// <summary>
		/// The menu, the tutorial done, with its MissionMediator holding the given sets instead of the scene's own, and
		/// the skip panel of one goal on the goals screen.
		/// </summary>
		GoalSkipPanelView MenuWithMissions(int goal, params MissionGoals[] sets)
		{
			// A default of -1 marks an unset value, so a test that saved its own tutorial state
			// (such as 0) keeps it.
			if (PlayerPrefs.GetInt("PLAY_TUTORIAL", -1) == -1)
			{
				Saved("PLAY_TUTORIAL", 1);
			}
			Host.Scenes.Build("MenuScene");
			// Without given sets, the scene's own mission data stays. With them, they are swapped
			// in before the frames below run.
			if (sets.Length > 0)
			{
				SceneView<MissionMediator>().missionMediatorData = new MissionSetList { missionGoals = new List<MissionGoals>(sets) };
			}
			Step(3);
			Assert.True(Get<ScreenModel>().goalsScreen.activeSelf);
			// Picks the skip panel for the requested goal from the goals screen, which must be
			// showing.
			return SceneView<GoalSkipPanelView>(panel => panel.goal == goal);
		}

		/// <summary>
		/// GAME_BACKEND_URL pointed at a free loopback port, with the backend stand-in listening there or nothing.
		/// </summary>
		void Backend(bool running)
		{
			TcpListener port = new TcpListener(IPAddress.Loopback, 0);
			port.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
			port.Stop();
			backend = new Servers.GameBackendServer(url);
			if (running)
			{
				backend.Start();
			}
			// The URL is set after the server object exists, so Dispose can always restore the
			// variable.
			Environment.SetEnvironmentVariable("GAME_BACKEND_URL", url);
		}

		/// <summary>Runs frames while a server answer is on its way (up to 10 s real time).</summary>
		static void WaitFor(Func<bool> condition)
		{
			// Polls for up to 10 s of real time. Each 10 ms pause lets a background HTTP task
			// finish between frames.
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition() && DateTime.Now < end)
			{
				Step();
				Thread.Sleep(10);
			}
			// Checks once more after the loop, so a timeout fails the test with the given message.
			Assert.True(condition(), "no answer from the server stand-in");
		}
	}
}
