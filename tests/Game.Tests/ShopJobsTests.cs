/*
 * Tests that drive the menu scene's shops through the helpers of the SceneTest base. Menu loads
 * MenuScene and then sets the coin and ruby balances through the data service. Taps and broadcasts
 * then move the screens and models, and the asserts read labels, models or saved data. Reload
 * builds a fresh menu whose root reads back what was saved, so a check made after it covers
 * persistence and not just in-memory state. Draw and DrawUltimate pin a box's random range to one
 * number. Owned sums up the saved holdings as one string that each row can compare.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using View.MenuScreen;
using View.MenuScreen.PowerUpDrawScreen;
using View.MenuScreen.UpgradesScreen;
using View.MysteryBoxScreen;
using View.PromotionalPopUp;
using View.TreasureScreen;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The menu's shops, from MenuMain as MenuSceneContext builds it.
	/// </summary>
	public class ShopJobsTests : SceneTest
	{
		// ---- character select and unlock ----

		[Fact]
		public void CharacterSelect_BuyingAPirateWithCoinsOwnsSelectsAndSavesIt()
		{
			// The balance is exactly Alice's price of 10000, so after the purchase the saved coin
			// count must be 0.
			Menu(coins: 10000);
			CharacterSelectScreenView view = CharacterSelect();

			// Tile finds the grid child whose sprite is "CHA_Alice". Tapping that child puts its
			// price on the select label.
			Tap(Tile(view.grid, "CHA_Alice"));
			UILabel price = view.selectLabel.GetComponent<UILabel>();
			Assert.Equal("10000", price.text);
			Tap(view.selectButton);

			// The same label shows "playerCharacterScreenSelected" once the buy has gone through.
			// Buying also closes the screen back to the menu.
			Assert.Equal("playerCharacterScreenSelected", price.text);
			Assert.True(Get<ScreenModel>().menuScreen.activeSelf);
			Assert.False(view.gameObject.activeSelf);
			NoErrors();
			// Up to here the checks read the live scene. After Reload, the coin, ownership and
			// selection checks must come from saved data.
			Reload();
			Assert.Equal(0, Get<CoinsModel>().playerCoins);
			Assert.True(Get<PlayerCharactersModel>().GetPlayerCharacter(PlayerCharacterType.alice).isOwned);
			Assert.Equal(PlayerCharacterType.alice, Get<PlayerModel>().playerCharacter.playerCharacterType);
			NoErrors();
		}

		[Fact]
		public void CharacterSelect_AnOwnedPirateIsSelectedNotBoughtAgain()
		{
			Menu(coins: 10000);
			// Owning Alice before the screen opens makes her tile offer
			// "playerCharacterScreenSelect" instead of a price.
			Get<PlayerCharactersModel>().OwnCharacter(PlayerCharacterType.alice);
			CharacterSelectScreenView view = CharacterSelect();

			Tap(Tile(view.grid, "CHA_Alice"));
			Assert.Equal("playerCharacterScreenSelect", view.selectLabel.GetComponent<UILabel>().text);
			Tap(view.selectButton);

			// The coins are unchanged and no alert is up, so selecting an owned pirate went
			// through no payment.
			Assert.Equal(10000, Get<CoinsModel>().playerCoins);
			Assert.Equal(PlayerCharacterType.alice, Get<PlayerModel>().playerCharacter.playerCharacterType);
			Assert.Null(EtceteraAndroid.alert);
			NoErrors();
		}

		[Fact]
		public void CharacterSelect_TheSecondSessionsPopUpSellsItsPirate()
		{
			Menu(coins: 10000);
			// The promotional pop-up is tied to the count of sessions since update, here 2.
			Get<GameStateModel>().gameSessionsSinceUpdate = 2;
			// The scene's pop-up sells Alice; the power-up screen's detail panel asks for the pop-up as it first shows.
			PlayerCharacterPromotionalPopUpView popUp = Get<ScreenModel>().playerCharacterPromotionalPopUp.GetComponent<PlayerCharacterPromotionalPopUpView>();
			Tap(MenuView.playButton);
			// Play opens the power-up screen. Two more frames let the pop-up its detail panel asks
			// for appear before its cost is read.
			Step(2);
			Assert.Equal("10000", popUp.costText.GetComponent<UILabel>().text);
			Tap(popUp.buyButton);

			Assert.True(Get<PlayerCharactersModel>().GetPlayerCharacter(PlayerCharacterType.alice).isOwned);
			Assert.Equal(0, Get<CoinsModel>().playerCoins);
			Assert.True(Get<ScreenModel>().menuScreen.activeSelf);
			Assert.False(popUp.gameObject.activeSelf);
			NoErrors();
		}

		// ---- cutlass select and unlock ----

		[Fact]
		public void CutlassSelect_BuyingACutlassWithRubiesOwnsEquipsAndSavesIt()
		{
			// The balance of 15 rubies equals the price shown for the "SWO_09" tile, so a saved
			// balance of 0 proves the full price was taken.
			Menu(rubies: 15);
			CutlassSelectScreenView view = Get<ScreenModel>().cutlassSelectScreen.GetComponent<CutlassSelectScreenView>();
			Tap(MenuView.cutlassSelectButton);

			Tap(Tile(view.grid, "SWO_09"));
			UILabel price = view.selectLabel.GetComponent<UILabel>();
			Assert.Equal("15", price.text);
			// The premium sprite marks the price as rubies, not coins.
			Assert.True(view.premiumCurrencySprite.activeSelf);
			Tap(view.selectButton);

			Assert.Equal("playerCharacterScreenSelected", price.text);
			Assert.True(Get<ScreenModel>().menuScreen.activeSelf);
			Assert.False(view.gameObject.activeSelf);
			NoErrors();
			Reload();
			Assert.Equal(0, Get<PremiumCurrencyModel>().playerPremiumCurrency);
			// The "SWO_09" tile is the Trident, going by these asserts on the saved ownership and
			// the equipped type.
			Assert.True(Get<PlayerCutlassModel>().GetPlayerCutlass(PlayerCutlassType.Trident).isOwned);
			Assert.Equal(PlayerCutlassType.Trident, Get<PlayerModel>().playerCutlass.type);
			NoErrors();
		}

		[Fact]
		public void CutlassSelect_UpdatePlayerCutlassSwapsToTheHammerTheEquippedOneOrANewOne()
		{
			Menu();
			PlayerModel player = Get<PlayerModel>();

			// Each broadcast is checked right away with no frame stepped. Hammer swaps in the
			// hammer object, Wooden the in-game cutlass object, and Legend some other non-null
			// object.
			Messenger.Broadcast("UPDATE_PLAYER_CUTLASS", PlayerCutlassType.Hammer);
			Assert.Same(player.playerInGameHammer, player.playerCutlassPrefab);
			Messenger.Broadcast("UPDATE_PLAYER_CUTLASS", PlayerCutlassType.Wooden);
			Assert.Same(player.playerInGameCutlass, player.playerCutlassPrefab);
			Messenger.Broadcast("UPDATE_PLAYER_CUTLASS", PlayerCutlassType.Legend);
			Assert.NotSame(player.playerInGameCutlass, player.playerCutlassPrefab);
			Assert.NotNull(player.playerCutlassPrefab);
			NoErrors();
		}

		// ---- upgrades and power-up shop ----

		[Fact]
		public void PowerUpShop_UpgradingAndBuyingPowerUpsSpendsCoinsAndSavesThem()
		{
			// 3500 coins cover the 500 upgrade plus the score bonus, with 0 left after Reload. So
			// in this setup the bonus costs 3000.
			Menu(coins: 3500);
			// SceneView finds panels whether shown or hidden, so the panels can be taken before
			// the upgrades screen is opened.
			UpgradePanelView upgrade = SceneView<UpgradePanelView>(panel => panel.powerUp == PowerUp.CoinMagnet);
			PurchasePanelView purchase = SceneView<PurchasePanelView>(panel => panel.powerUpSingleUse == PowerUpSingleUse.ScoreBonus);
			Tap(MenuView.upgradesButton);
			UILabel upgradeCost = upgrade.currencyCost.GetComponent<UILabel>();
			Assert.Equal("500", upgradeCost.text);

			Tap(upgrade.currencyButton);
			Tap(purchase.currencyButton);

			// After one upgrade the cost label moves on to the next grade's price, 1500.
			Assert.Equal("1500", upgradeCost.text);
			Assert.Equal(2, upgrade.upgradeLevelHolder.transform.childCount);
			Assert.Equal("1", purchase.singleUseAmount.GetComponent<UILabel>().text);
			NoErrors();
			Reload();
			Assert.Equal(0, Get<CoinsModel>().playerCoins);
			Assert.Equal(PowerUpUpgrade.Grade1, Get<PowerUpUpgradeModel>().GetPowerUpUpgrade(PowerUp.CoinMagnet));
			Assert.Equal(1, Get<PowerUpSingleUseModel>().GetSingleUseAmount(PowerUpSingleUse.ScoreBonus));
			NoErrors();
		}

		[Fact]
		public void PowerUpShop_BuyingOnThePowerUpScreenThenPlayLoadsTheGameLoadingScene()
		{
			Menu(rubies: 1);
			PowerUpScreenView view = Get<ScreenModel>().powerUpScreen.GetComponent<PowerUpScreenView>();
			PowerUpDetailPanel detail = SceneView<PowerUpDetailPanel>();
			Tap(MenuView.playButton);
			Assert.Equal("upgradesClearArea", detail.nameText.GetComponent<UILabel>().text);
			Assert.Equal("1", detail.costText.GetComponent<UILabel>().text);
			Assert.True(detail.premiumCurrencySprite.activeSelf);
			Assert.False(detail.softCurrencySprite.activeSelf);

			Tap(detail.buyButton);
			Assert.Equal(0, Get<PremiumCurrencyModel>().playerPremiumCurrency);
			Assert.Equal(1, Get<PowerUpSingleUseModel>().GetSingleUseAmount(PowerUpSingleUse.ClearArea));
			Tap(view.startGame);
			Step();

			Assert.Equal("GameLoadingScene", Host.Scenes.currentScene);
			NoErrors();
		}

		[Fact]
		public void PowerUpShop_TheLastUpgradeCostsItsPriceAndReachesTheTopGrade()
		{
			Menu(coins: 50000);
			// Starting at Grade5 with 50000 coins means one upgrade reaches Grade6. The zero
			// balance afterwards shows that the last step costs 50000.
			Get<IPermanentDataService>().SetPowerUpUpgrade(PowerUp.Multiplier, PowerUpUpgrade.Grade5);
			UpgradePanelView panel = SceneView<UpgradePanelView>(p => p.powerUp == PowerUp.Multiplier);
			Tap(MenuView.upgradesButton);

			Tap(panel.currencyButton);

			Assert.Equal(0, Get<CoinsModel>().playerCoins);
			Assert.Equal(PowerUpUpgrade.Grade6, Get<PowerUpUpgradeModel>().GetPowerUpUpgrade(PowerUp.Multiplier));
			Assert.Equal(6, panel.upgradeLevelHolder.transform.childCount);
			// At the top grade the buy button is hidden.
			Assert.False(panel.currencyButton.activeSelf);
			NoErrors();
		}

		[Fact]
		public void PowerUpShop_AFullyUpgradedPowerUpCannotBeBoughtAgain()
		{
			Menu(coins: 50000);
			Get<IPermanentDataService>().SetPowerUpUpgrade(PowerUp.Multiplier, PowerUpUpgrade.Grade6);
			UpgradePanelView panel = SceneView<UpgradePanelView>(p => p.powerUp == PowerUp.Multiplier);
			Tap(MenuView.upgradesButton);

			Assert.False(panel.currencyButton.activeSelf);
			Assert.Equal("completed", panel.currencyCost.GetComponent<UILabel>().text);
			bool updated = false;
			Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE_UPDATED", p => updated = true);
			// The upgrade message is broadcast directly, past the hidden button. No
			// POWER_UP_UPGRADE_UPDATED follows, and the grade and coins stay as they were.
			Messenger.Broadcast("POWER_UP_UPGRADE", PowerUp.Multiplier);

			Assert.False(updated);
			Assert.Equal(PowerUpUpgrade.Grade6, Get<PowerUpUpgradeModel>().GetPowerUpUpgrade(PowerUp.Multiplier));
			Assert.Equal(50000, Get<CoinsModel>().playerCoins);
			NoErrors();
		}

		// ---- internal payment ----

		[Theory]
		[InlineData(InternalPaymentType.SoftCurrency)]
		[InlineData(InternalPaymentType.PremiumCurrency)]
		[InlineData(InternalPaymentType.UnlockToken)]
		public void InternalPayment_APaymentOfTheWholeBalanceTakesItSendsTheCallbackAndShowsTheConfirmation(InternalPaymentType type)
		{
			// Every balance is 40 and the payment is 40, so each payment type must empty its own
			// balance and leave the other two at 40.
			IPermanentDataService data = Menu(coins: 40, rubies: 40);
			data.SetUnlockTokens(UnlockToken.BambooToken, 40);
			// This is the confirmation holder of the purchase-confirm view. The payment must
			// switch it on.
			GameObject confirmation = SceneView<PurchaseConfirmScreenView>().purchaseConfirmHolder;
			InternalPaymentDetails paid = null;
			Messenger.AddListener<InternalPaymentDetails>("PAID", details => paid = details);

			Pay(type, 40);

			Assert.NotNull(paid);
			Assert.True(confirmation.activeSelf);
			Assert.False(Get<PaymentModel>().paymentInProgress);
			Assert.Equal(type == InternalPaymentType.SoftCurrency ? 0 : 40, data.playerCoins);
			Assert.Equal(type == InternalPaymentType.PremiumCurrency ? 0 : 40, data.playerPremiumCurrency);
			Assert.Equal(type == InternalPaymentType.UnlockToken ? 0 : 40, data.GetUnlockTokens(UnlockToken.BambooToken));
			NoErrors();
		}

		[Theory]
		[InlineData(InternalPaymentType.SoftCurrency, "notEnoughCurrencySoft", "notEnoughCurrencyCancel")]
		[InlineData(InternalPaymentType.PremiumCurrency, "notEnoughCurrencyPremium", "notEnoughCurrencyCancel")]
		[InlineData(InternalPaymentType.UnlockToken, "notEnoughCharacterTokens", "ok")]
		[InlineData(InternalPaymentType.PremiumCurrencyUpSell, null, null)]
		public void InternalPayment_TooLittleTakesNothingAndOffersMore(InternalPaymentType type, string alert, string cancel)
		{
			// Each balance is 39, one short of the 40 asked for.
			IPermanentDataService data = Menu(coins: 39, rubies: 39);
			data.SetUnlockTokens(UnlockToken.BambooToken, 39);
			bool paid = false, upSell = false;
			Messenger.AddListener<InternalPaymentDetails>("PAID", details => paid = true);
			Messenger.AddListener("NOT_ENOUGH_RUBIES_SCREEN", () => upSell = true);

			Pay(type, 40);

			// The three currency types raise an alert with their own message. The up-sell type
			// raises none and opens NOT_ENOUGH_RUBIES_SCREEN instead, which is why the alert being
			// null must match upSell.
			Assert.Equal(alert, EtceteraAndroid.alert == null ? null : EtceteraAndroid.alert.message);
			Assert.Equal(alert == null, upSell);
			if (cancel != null)
			{
				// Pressing the alert's cancel or ok button closes it. The checks below still find
				// nothing paid and no payment in progress.
				EtceteraAndroid.pressAlertButton(cancel);
			}
			Assert.False(paid);
			Assert.False(Get<PaymentModel>().paymentInProgress);
			Assert.Equal(39, data.playerCoins);
			Assert.Equal(39, data.playerPremiumCurrency);
			Assert.Equal(39, data.GetUnlockTokens(UnlockToken.BambooToken));
			NoErrors();
		}

		[Theory]
		[InlineData(InternalPaymentType.SoftCurrency, 33249, ExternalStoreItemID.BagOfCoins)]
		[InlineData(InternalPaymentType.SoftCurrency, 33250, ExternalStoreItemID.ChaliceOfCoins)]
		[InlineData(InternalPaymentType.PremiumCurrency, 5, ExternalStoreItemID.PileOfRubies)]
		[InlineData(InternalPaymentType.PremiumCurrency, 6, ExternalStoreItemID.CrownOfRubies)]
		public void InternalPayment_BuyOnTheAlertAsksForTheSmallestPackAboveTheShortfall(InternalPaymentType type, int shortfall, ExternalStoreItemID pack)
		{
			// With a balance of 1 and an amount of shortfall + 1, the shortfall is exactly the
			// row's value. For example, 33249 short asks for BagOfCoins while 33250 asks for
			// ChaliceOfCoins, so the pack boundary lies between them. The same holds for rubies at
			// 5 and 6.
			Menu(coins: 1, rubies: 1);
			ExternalStoreItemID asked = ExternalStoreItemID.Null;
			Messenger.AddListener<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", id => asked = id);

			Pay(type, shortfall + 1);
			EtceteraAndroid.pressAlertButton("notEnoughCurrencyBuy");

			Assert.Equal(pack, asked);
			// Pressing Buy only broadcasts EXTERNAL_BUY_CURRENCY with the pack. No balance
			// changes.
			Assert.Equal(1, Get<CoinsModel>().playerCoins);
			Assert.Equal(1, Get<PremiumCurrencyModel>().playerPremiumCurrency);
			NoErrors();
		}

		// ---- mystery box and ultimate mystery box ----

		[Fact]
		public void MysteryBox_BuyingAndOpeningAMysteryBoxAwardsShowsAndSavesThePrize()
		{
			Menu(coins: 500);
			ScreenModel screens = Get<ScreenModel>();
			BuyMysteryBoxScreenView buy = screens.buyMysteryBox.GetComponent<BuyMysteryBoxScreenView>();
			MysteryBoxScreenView box = screens.mysteryBoxScreen.GetComponent<MysteryBoxScreenView>();
			// The draw is pinned to 8000, which this test's asserts tie to the 500-coin regular
			// prize.
			Draw(8000);
			Tap(MenuView.mysteryBoxButton);
			Assert.Equal("500", buy.currencyCost.GetComponent<UILabel>().text);

			Tap(buy.currencyButton);
			Assert.Same(screens.mysteryBoxScreen, screens.currentScreen);
			Tap(box.awardPrizeButton);
			// The 2.5 seconds let the prize reveal run before its label and coin object are
			// checked.
			Wait(2.5f);

			Assert.True(box.regularPrizeCoins.activeSelf);
			Assert.Equal("500 mysteryBoxScreenViewCoins", box.prizeText.GetComponent<UILabel>().text);
			Tap(box.continueButton);
			Assert.True(screens.menuScreen.activeSelf);
			Assert.False(screens.mysteryBoxScreen.activeSelf);
			NoErrors();
			Reload();
			Assert.Equal(500, Get<CoinsModel>().playerCoins);
			// The box purchase is counted in mysteryBoxPurchasedInMission, and that count survives
			// the reload.
			Assert.Equal(1, Get<MysteryBoxModel>().mysteryBoxPurchasedInMission);
			NoErrors();
		}

		[Fact]
		public void MysteryBox_AnUltimateBoxTreasureIsSavedAndShownOnTheTreasureScreen()
		{
			Menu();
			GameObject screen = Get<ScreenModel>().treasureScreen;
			TreasureScreenView view = screen.GetComponent<TreasureScreenView>();
			TreasurePanelView coffee = SceneView<TreasurePanelView>(panel => panel.treasure == UltimateMysteryBoxTreasure.Coffee);
			TreasurePanelView surfBoard = SceneView<TreasurePanelView>(panel => panel.treasure == UltimateMysteryBoxTreasure.SurfBoard);
			// The draw 9275 lands on the Coffee treasure, which the treasure screen must then mark
			// as owned.
			DrawUltimate(9275);

			Messenger.Broadcast("AWARD_ULTIMATE_MYSTERY_BOX_PRIZE");
			Tap(MenuView.treasureButton);

			Assert.Equal("treasureCoffee", coffee.nameText.GetComponent<UILabel>().text);
			Assert.True(coffee.owned.activeSelf);
			Assert.False(surfBoard.owned.activeSelf);
			Tap(view.backButton);
			Assert.True(Get<ScreenModel>().menuScreen.activeSelf);
			Assert.False(screen.activeSelf);
			NoErrors();
		}

		[Theory]
		[InlineData(1, "regular CharacterTokenCutlass", "CutlassToken 1")]
		[InlineData(1441, "regular CharacterTokenBamboo", "BambooToken 1")]
		[InlineData(4244, "regular CutlassPowerUp2", "Cutlas 2")]
		[InlineData(9294, "regular Coins1500", "coins 1500")]
		[InlineData(9295, "premium ScoreBonusPowerUp", "ScoreBonus 1")]
		[InlineData(9999, "premium Ruby", "rubies 1")]
		public void MysteryBox_AMysteryBoxDrawFallsInItsPrizesBandAndAwardsIt(int draw, string prize, string awarded)
		{
			Menu();
			MysteryBoxModel model = Get<MysteryBoxModel>();
			Draw(draw);
			// One box is added so that CHECK_MYSTERY_BOX and AWARD_MYSTERY_BOX_PRIZE have a box to
			// open. The count is back to 0 afterwards.
			model.IncreaseMysteryBoxAmount();

			Messenger.Broadcast("CHECK_MYSTERY_BOX");
			Messenger.Broadcast("AWARD_MYSTERY_BOX_PRIZE");

			MysteryBoxPrize drawn = model.mysteryBoxPrize;
			// The prize name comes from the field that matches the drawn type, with grandPrize for
			// any other type. For example, draw 1 gives "regular CharacterTokenCutlass".
			object kind = drawn.type == MysteryBoxType.regular ? (object)drawn.regular : drawn.type == MysteryBoxType.premium ? (object)drawn.premium : drawn.grandPrize;
			Assert.Equal(prize, drawn.type + " " + kind);
			// Menu() starts every balance at zero, so Owned lists only what this award added.
			Assert.Equal(awarded, Owned());
			Assert.Equal(0, model.GetMysteryBoxAmount());
			NoErrors();
		}

		[Theory]
		[InlineData(1, false, UltimateMysteryBoxPrize.CharacterTokenBamboo_3, "BambooToken 3")]
		[InlineData(3001, false, UltimateMysteryBoxPrize.Cutlasses_5, "Cutlas 5")]
		[InlineData(8524, false, UltimateMysteryBoxPrize.Coins_10000, "coins 10000")]
		[InlineData(9274, false, UltimateMysteryBoxPrize.AreaSkip_3, "AreaSkip 3")]
		[InlineData(9974, false, UltimateMysteryBoxPrize.Treasure_8, "SunGlasses")]
		[InlineData(9999, false, UltimateMysteryBoxPrize.Ruby_3, "rubies 3")]
		[InlineData(9275, true, UltimateMysteryBoxPrize.AreaSkip_3, "AreaSkip 3, Coffee")]
		public void MysteryBox_AnUltimateBoxDrawFallsInItsPrizesBandAndAnOwnedTreasureBecomesAreaSkips(int draw, bool ownsCoffee, UltimateMysteryBoxPrize prize, string awarded)
		{
			Menu();
			if (ownsCoffee)
			{
				// With Coffee already owned, the draw 9275 that would give Coffee awards
				// AreaSkip_3. Coffee stays listed as owned beside the area skips.
				Get<IPermanentDataService>().SetTreasureCollected(UltimateMysteryBoxTreasure.Coffee);
			}
			DrawUltimate(draw);

			Messenger.Broadcast("AWARD_ULTIMATE_MYSTERY_BOX_PRIZE");

			Assert.Equal(prize, Get<UltimateMysteryBoxModel>().ultimateMysteryBoxPrize);
			Assert.Equal(awarded, Owned());
			// Awarding clears the collected flag that DrawUltimate set.
			Assert.False(Get<UltimateMysteryBoxModel>().ultimateMysteryBoxCollected);
			NoErrors();
		}

		// ---- helpers ----

		// The menu as the host makes it, with the player's balances.
		IPermanentDataService Menu(int coins = 0, int rubies = 0)
		{
			// The balances are set after the first frame, so they replace whatever the scene read
			// at start.
			Load("MenuScene");
			IPermanentDataService data = Get<IPermanentDataService>();
			data.playerCoins = coins;
			data.playerPremiumCurrency = rubies;
			return data;
		}

		// Leaves the menu for a fresh one, whose root reads back what was saved.
		static void Reload()
		{
			Application.LoadLevel("MenuScene");
			// Two frames let the fresh menu be made and run its starts before the asserts read its
			// models.
			Step(2);
		}

		CharacterSelectScreenView CharacterSelect()
		{
			// The view is taken from the screen model before the tap that opens it.
			CharacterSelectScreenView view = Get<ScreenModel>().characterSelectScreen.GetComponent<CharacterSelectScreenView>();
			Tap(MenuView.characterSelectButton);
			return view;
		}

		// The grid tile showing the given picture.
		static GameObject Tile(GameObject grid, string picture)
		{
			foreach (UISprite sprite in grid.GetComponentsInChildren<UISprite>())
			{
				if (sprite.spriteName == picture)
				{
					// The tappable tile is the sprite's parent.
					return sprite.transform.parent.gameObject;
				}
			}
			// A picture name that matches no tile fails the test here rather than tapping nothing.
			throw new InvalidOperationException("No tile shows " + picture);
		}

		static void Pay(InternalPaymentType type, int amount)
		{
			InternalPaymentDetails details = new InternalPaymentDetails();
			details.paymentType = type;
			details.paymentAmount = amount;
			// The data is always BambooToken, so UnlockToken payments draw on the bamboo tokens
			// the tests set.
			details.data = UnlockToken.BambooToken;
			// "PAID" is the message the payment tests listen for to see the callback.
			details.callbackMessage = "PAID";
			Messenger.Broadcast("MAKE_PAYMENT", details);
		}

		// The box's random draw lands on the given number.
		void Draw(int draw)
		{
			MysteryBoxModel model = Get<MysteryBoxModel>();
			model.minOdsForMysteryBox = draw;
			// With min and max equal, the box's random draw can only land on the given number.
			model.maxOdsForMysteryBox = draw;
		}

		// A run ends with an ultimate box collected, and its draw lands on the given number.
		void DrawUltimate(int draw)
		{
			UltimateMysteryBoxModel model = Get<UltimateMysteryBoxModel>();
			model.minOdsForUltimateMysteryBox = draw;
			model.maxOdsForUltimateMysteryBox = draw;
			// The collected flag must be set before END_GAME, since the award tests expect
			// END_GAME to prepare the ultimate prize that AWARD_ULTIMATE_MYSTERY_BOX_PRIZE hands
			// out.
			model.ultimateMysteryBoxCollected = true;
			Messenger.Broadcast("END_GAME");
		}

		// What the saved data holds of what boxes award, the empty ones left out.
		string Owned()
		{
			IPermanentDataService data = Get<IPermanentDataService>();
			List<string> owned = new List<string>();
			// Entries come in a fixed order: coins, rubies, then tokens, single uses and
			// treasures, joined with ", ". An example is "AreaSkip 3, Coffee".
			if (data.playerCoins != 0) owned.Add("coins " + data.playerCoins);
			if (data.playerPremiumCurrency != 0) owned.Add("rubies " + data.playerPremiumCurrency);
			foreach (UnlockToken token in new[] { UnlockToken.CutlassToken, UnlockToken.BambooToken })
			{
				if (data.GetUnlockTokens(token) != 0) owned.Add(token + " " + data.GetUnlockTokens(token));
			}
			foreach (PowerUpSingleUse singleUse in new[] { PowerUpSingleUse.Cutlas, PowerUpSingleUse.ScoreBonus, PowerUpSingleUse.AreaSkip })
			{
				if (data.GetSingleUseAmount(singleUse) != 0) owned.Add(singleUse + " " + data.GetSingleUseAmount(singleUse));
			}
			// Treasures are listed by name only, in enum order, and only those the player has.
			foreach (UltimateMysteryBoxTreasure treasure in Enum.GetValues(typeof(UltimateMysteryBoxTreasure)))
			{
				if (data.GetDoesPlayerHaveTreasure(treasure)) owned.Add(treasure.ToString());
			}
			return string.Join(", ", owned);
		}
	}
}
