using System;
using System.Collections.Generic;
using UnityEngine;
using View.AboutUsScreen;
using View.Currency;
using View.DailyChallenge;
using View.DailyRewards;
using View.EncyclopediaScreen;
using View.LanguageScreen;
using View.LeaderBoardScreen;
using View.LevelUpScreen;
using View.MenuScreen;
using View.MenuScreen.GetCoinsScren;
using View.MenuScreen.GetFreeCoinsScren;
using View.MenuScreen.PowerUpDrawScreen;
using View.MenuScreen.UpgradesScreen;
using View.MysteryBoxPrizesScreen;
using View.MysteryBoxScreen;
using View.NewInUpdateScreen;
using View.PlayWithYourFriendsScreen;
using View.PopUpPanel;
using View.PromotionalPopUp;
using View.SettingsScreen;
using View.TreasureScreen;
using View.WeeklyChallenge;

namespace Host
{
	/// <summary>
	/// The menu scene's views, as its scene file holds them: each on the screen it serves (the panels of a screen each on a
	/// child of their own, one per day, goal, pack or power-up), the pop-ups that must be awake before they are first asked
	/// for on the UI root, and the mission data. The quit screen and the ultimate mystery box screens are the game scene's:
	/// MenuMain binds no presentation for them.
	/// </summary>
	public static class MenuScene
	{
		public static void Make(ScreenMediator screens, GameObject ui)
		{
			Scenes.View<DailyRewardScreenView>(screens.dailyRewardScreen);
			for (int day = 0; day < 5; day++)
			{
				int panelDay = day;
				Scenes.View<DailyRewardPanelView>(screens.dailyRewardScreen, "Day" + (day + 1), panel => panel.day = panelDay);
			}

			// The hub with its currency bars and the ticks of the mission set's goals.
			GameObject menu = screens.menuScreen;
			Scenes.View<MenuScreenView>(menu);
			Scenes.View<SoftCurrencyView>(menu, "SoftCurrency");
			Scenes.View<PremiumCurrencyView>(menu, "PremiumCurrency");
			for (int goal = 0; goal < 3; goal++)
			{
				int tickGoal = goal;
				Scenes.View<MissionGoalTickView>(menu, "Goal" + (goal + 1) + "Tick", tick => tick.goal = tickGoal);
				Scenes.View<GoalSkipPanelView>(screens.goalsScreen, "Goal" + (goal + 1), panel => panel.goal = tickGoal);
			}

			// The select screens scroll a grid of tiles in their drag panel.
			Scenes.View<CharacterSelectScreenView>(screens.characterSelectScreen, view => SelectParts(view.dragPanel, view.grid, view.selectButton));
			Scenes.View<CutlassSelectScreenView>(screens.cutlassSelectScreen, view => SelectParts(view.dragPanel, view.grid, view.selectButton));

			// The coin packs lie in a grid that scrolls in its clipping panel.
			Scenes.View<GetCoinsScreenView>(screens.getCoinsScreen);
			GameObject packs = Scenes.Child(Scenes.Child(screens.getCoinsScreen, "Panel", true, typeof(UIPanel)), "Grid", true, typeof(UIGrid), typeof(UiGridPositionView));
			foreach (ExternalStoreItemID pack in new[] { ExternalStoreItemID.PileOfRubies, ExternalStoreItemID.CrownOfRubies, ExternalStoreItemID.BagOfRubies, ExternalStoreItemID.PurseOfRubies, ExternalStoreItemID.CartOfRubies, ExternalStoreItemID.VaultOfRubies, ExternalStoreItemID.BagOfCoins, ExternalStoreItemID.ChaliceOfCoins, ExternalStoreItemID.ChestOfCoins, ExternalStoreItemID.DoubleCoins })
			{
				Scenes.View<GetCoinsPanelView>(packs, pack.ToString(), panel => panel.externalStoreItemID = pack);
			}
			// The free coin offers, but the debug one, are panels in the screen's grid.
			GetFreeCoinsScreenView freeCoins = Scenes.View<GetFreeCoinsScreenView>(screens.getFreeCoinsScreen, view => view.grid.AddComponent<UIGrid>());
			foreach (FreeCoinsTypes offer in Enum.GetValues(typeof(FreeCoinsTypes)))
			{
				if (offer != FreeCoinsTypes.DebugExtraCoins)
				{
					Scenes.View<GetFreeCoinsPanelView>(freeCoins.grid, offer.ToString(), panel => panel.freeCoinsType = offer);
				}
			}

			// Upgrades: a panel per permanent power-up and one per power-up sold for coins.
			Scenes.View<UpgradesScreenView>(screens.upgradesScreen);
			Scenes.View<PowerUpScreenView>(screens.powerUpScreen);
			foreach (PowerUp powerUp in Enum.GetValues(typeof(PowerUp)))
			{
				Scenes.View<UpgradePanelView>(screens.upgradesScreen, powerUp + "Panel", panel =>
				{
					panel.powerUp = powerUp;
					Star(panel.upgradeLevelFull);
				});
				Scenes.View<UpgradePowerUpPanel>(screens.powerUpScreen, powerUp + "Panel", panel =>
				{
					panel.powerUp = powerUp;
					Star(panel.upgradeLevelFull);
				});
			}
			foreach (PowerUpSingleUse singleUse in new[] { PowerUpSingleUse.AreaSkip, PowerUpSingleUse.ScoreBonus, PowerUpSingleUse.Cutlas })
			{
				Scenes.View<PurchasePanelView>(screens.upgradesScreen, singleUse + "Panel", panel => panel.powerUpSingleUse = singleUse);
			}
			// The power-up screen's single uses: those that have a name (the shield and the mystery box have none).
			foreach (PowerUpSingleUse singleUse in new[] { PowerUpSingleUse.AreaSkip, PowerUpSingleUse.ScoreBonus, PowerUpSingleUse.Cutlas, PowerUpSingleUse.SlowDown, PowerUpSingleUse.ClearArea })
			{
				Scenes.View<SingleUsePowerUpPanel>(screens.powerUpScreen, singleUse + "Panel", panel => panel.powerUpSingleUse = singleUse);
			}
			Scenes.View<PowerUpDetailPanel>(screens.powerUpScreen, "detailPanel");

			Scenes.View<SettingsScreenView>(screens.settingsScreen);
			Scenes.View<LanguageScreenView>(screens.languageScreen);
			Scenes.View<AboutUsScreenView>(screens.aboutUsScreen);
			Scenes.View<EncyclopediaScreenView>(screens.encyclopediaScreen, view => view.scene = GameScenes.MainMenu);
			// The leaderboard's rows are copies of its hidden row panel.
			Scenes.View<LeaderBoardScreenView>(screens.leaderBoardScreen, view =>
			{
				view.grid.AddComponent<UIGrid>();
				Scenes.View<LeaderBoardPanel>(view.leaderBoardPanel, panel => panel.scene = GameScenes.MainMenu);
				Scenes.Hide(view.leaderBoardPanel);
				Scenes.Into(view.connectHolder, view.connectButton);
			});

			Scenes.View<DailyChallengeScreenView>(screens.dailyChallengeScreen, view =>
			{
				view.mapPieces = new List<GameObject>();
				for (int i = 1; i <= DailyChallengeModel.MAX_MAP_PIECES; i++)
				{
					view.mapPieces.Add(Scenes.Child(view.gameObject, "mapPiece" + i, true, typeof(UISprite)));
				}
				Scenes.Into(view.nextDailyRewardAmountCoinsHolder, view.nextDailyRewardAmountCoinsText);
				Scenes.Into(view.nextDailyRewardAmountPowerUpHolder, view.nextDailyRewardAmountPowerUpText);
				Scenes.Hide(view.nextChallengeDayThreeCoinSprite, view.nextChallengeSwordSrite, view.nextChallengeAreaSkipSprite, view.nextChallengeDayFiveCoinSprite);
			});
			for (int day = 0; day < 5; day++)
			{
				int panelDay = day;
				Scenes.View<DailyChallengePanelView>(screens.dailyChallengeScreen, "Day" + (day + 1), panel => panel.day = panelDay);
			}
			Scenes.View<WeeklyChallengeScreenView>(screens.weeklyChallengeScreen);
			Scenes.View<TreasureScreenView>(screens.treasureScreen);
			foreach (UltimateMysteryBoxTreasure treasure in Enum.GetValues(typeof(UltimateMysteryBoxTreasure)))
			{
				Scenes.View<TreasurePanelView>(screens.treasureScreen, treasure.ToString(), panel => panel.treasure = treasure);
			}

			Scenes.View<BuyMysteryBoxScreenView>(screens.buyMysteryBox);
			MysteryBoxScreens(screens);
			Scenes.View<PlayWithYourFriendsScreenView>(screens.playWithYourFriendsScreen);
			Scenes.View<NewInUpdateScreenView>(screens.newInUpdateScreenScreen);
			Scenes.View<PlayerCharacterPromotionalPopUpView>(screens.playerCharacterPromotionalPopUp, view => view.type = PlayerCharacterType.alice);
			Scenes.View<PlayerCutlassPromotionalPopUpView>(screens.playerCutlassPromotionalPopUp, view => view.type = PlayerCutlassType.Trident);
			PopUps(screens, ui);
			Scenes.Missions();
		}

		/// <summary>
		/// The pop-ups both scenes share, which hand their holders to their presentations as they wake, so they are awake from
		/// the start on the UI root (a pop-up asked for before its holder is handed over would hold up the pop-up queue): the
		/// purchase and free ruby confirmations and the level up (whose holder is the level-up screen); and the tutorial's text
		/// on the pop-up panel.
		/// </summary>
		internal static void PopUps(ScreenMediator screens, GameObject ui)
		{
			Scenes.View<PurchaseConfirmScreenView>(ui, "PurchaseConfirm", view => Scenes.Hide(view.purchaseConfirmHolder));
			Scenes.View<FreeRubyConfirmScreenView>(ui, "FreeRubyConfirm", view =>
			{
				Scenes.Into(view.holder, view.count);
				Scenes.Hide(view.holder);
			});
			Scenes.View<LevelUpScreenView>(ui, "LevelUp", view =>
			{
				UnityEngine.Object.Destroy(view.levelUpHolder);
				view.levelUpHolder = screens.levelUpScreen;
				Scenes.Into(view.levelUpHolder, view.title, view.multiplierText, view.coins, view.ruby);
				Scenes.Into(view.coins, view.coinsText);
				Scenes.Into(view.ruby, view.rubyText);
			});
			Scenes.View<TutorialPopUpTextView>(screens.popUpPanel, view => Scenes.Hide(view.popUpText));
		}

		// The mystery box screen and its prizes; its particles burst as the prize shows.
		internal static void MysteryBoxScreens(ScreenMediator screens)
		{
			Scenes.View<MysteryBoxScreenView>(screens.mysteryBoxScreen, view => Particles(view.particles));
			Scenes.View<MysteryBoxPrizesScreenView>(screens.mysteryBoxPrizesScreen);
		}

		internal static void Particles(GameObject particles)
		{
			particles.AddComponent<ParticleSystem>();
			particles.SetActive(false);
		}

		// The tiles are laid out a cell apart in the grid, which moves with the drag panel; the select button is a sprite.
		static void SelectParts(GameObject dragPanel, GameObject grid, GameObject selectButton)
		{
			grid.AddComponent<UIGrid>().cellWidth = 150f;
			Scenes.Into(dragPanel, grid);
			selectButton.AddComponent<UISprite>();
		}

		// The star the panel copies once per grade into its level holder: a sprite, itself hidden.
		static void Star(GameObject star)
		{
			star.AddComponent<UISprite>();
			star.SetActive(false);
		}
	}
}
