using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using View.BuyPowerUpScreen;
using View.PowerupPromptScreen;
using Xunit;

namespace Game.Tests
{
	/// <summary>The run itself, from the game scene's root as the host makes the scene.</summary>
	public class RunJobsTests : SceneTest
	{
		[Fact]
		public void Start_PlayGeneratesTheIntroAddsThePlayerZoomsAndShowsTheHud()
		{
			bool resumed = false;
			StartRun();
			Messenger.AddListener("RESUME_GAME", () => resumed = true);
			ScreenModel screens = Get<ScreenModel>();
			PlayerModel player = Get<PlayerModel>();
			Assert.Same(screens.gameScreen, screens.currentScreen);
			Assert.False(screens.powerUpPromptScreen.activeSelf);
			Assert.Equal("IntroArea", Get<IGenerateAreaModel>().currentArea.name);
			Assert.True(player.playerInGame.activeSelf);
			Assert.Same(Get<IGenerateAreaModel>().areaOutputObject.transform, player.playerTransform.parent);
			// The player comes in with the cutlass worn on the body (its character's own part).
			Assert.Equal("body", player.playerCutlassPrefab.transform.parent.name);

			Wait(1.2f);
			Assert.Equal(12.49353f, Camera.main.transform.position.y, 3);
			Wait(1.5f);
			Assert.True(resumed);
			NoErrors();
		}

		[Fact]
		public void Touch_TappingAnEnemyFiresACorkThatDestroysItAndDropsACoin()
		{
			StartRun();
			ToNextArea();
			ActorBase enemy = Actors()[0];
			int score = Get<ScoreModel>().score;

			Tap(enemy);
			Wait(1);

			Assert.True(enemy.destroy);
			Assert.False(enemy.gameObject.activeSelf);
			Assert.True(Get<ScoreModel>().score > score);
			Assert.Equal("SmallCoin", Get<IGenerateAreaModel>().currentArea.GetComponentInChildren<CoinTouchObject>().name);
			NoErrors();
		}

		[Fact]
		public void Touch_TouchesThatTargetNoEnemyLeaveNoLinesBehind()
		{
			StartRun();
			ToNextArea();
			int lines = EngineHost.sceneObjects.Count(go => go.GetComponent<LineRenderer>() != null);

			for (int i = 0; i < 3; i++)
			{
				Touch(Vector2.one, TouchPhase.Began);
				Touch(Vector2.one, TouchPhase.Ended);
			}
			Step();

			Assert.Equal(lines, EngineHost.sceneObjects.Count(go => go.GetComponent<LineRenderer>() != null));
			NoErrors();
		}

		[Fact]
		public void Areas_ClearingAreasGoesThroughNormalAndSiegeAreasThenAWarpAndTheSiegeRaisesTheDifficulty()
		{
			StartRun();
			ToNextArea();
			Assert.Equal("AreaStatic", Get<IGenerateAreaModel>().currentArea.name);
			Assert.Equal(new[] { "EnemyStatic", "EnemyStatic" }, Array.ConvertAll(Actors(), a => a.GetType().Name));

			ClearArea();
			ToNextArea();
			Assert.Equal("AreaBarrels", Get<IGenerateAreaModel>().currentArea.name);
			Assert.Equal(new[] { "EnemyStaticDoubleHit", "ActorSmashableBarrel" }, Array.ConvertAll(Actors(), a => a.GetType().Name));

			ClearArea();
			ToNextArea();
			Assert.Equal("SiegeArea", Get<IGenerateAreaModel>().currentArea.name);
			Assert.True(Get<AreaModel>().siegeArea);
			Assert.Equal(1, Get<DifficultyModel>().difficulty);

			ClearArea();
			ToNextArea();
			Assert.Equal("WarpArea", Get<IGenerateAreaModel>().currentArea.name);
			Assert.Equal(2, Get<DifficultyModel>().difficulty);
			ToNextArea();
			Assert.Equal(GroundTemplates.Temple, Get<GroundTemplatesModel>().groundTemplates);
			Assert.Equal(5, Get<AreaModel>().totalAreasGoneThroughInSession);
			NoErrors();
		}

		[Fact]
		public void Coins_ADragOverTwoEnemiesIsAComboThatScoresAndTheirCoinsAreCollected()
		{
			StartRun();
			ToNextArea();
			ScoreModel score = Get<ScoreModel>();
			int multiplier = score.GetScoreMultiplier();
			ActorBase[] enemies = Actors();
			Transform area = Get<IGenerateAreaModel>().currentArea;

			Drag(enemies[0], enemies[1]);
			InGamePopUpLabel combo = Assert.Single(Get<PopUpTextModel>().GetPopUpTextTypes(PopUpTextType.Combo));
			Assert.EndsWith(" +" + 20 * multiplier, combo.text);
			Wait(0.6f);

			Assert.True(enemies[0].destroy && enemies[1].destroy);
			// One point for each static enemy and 20 for a combo of two, each times the multiplier.
			Assert.Equal((1 + 1 + 20) * multiplier, score.score);
			Assert.Equal(score.score, Get<IPermanentDataService>().bestScore);
			Assert.Contains(Get<PopUpTextModel>().GetPopUpTextTypes(PopUpTextType.Score), label => label.text == multiplier.ToString());

			// A small coin from each enemy and the large one the end of an area leaves.
			Wait(0.5f);
			CoinTouchObject[] coins = area.GetComponentsInChildren<CoinTouchObject>();
			Assert.Equal(new[] { "SmallCoin", "SmallCoin", "LargeCoin" }, Array.ConvertAll(coins, c => c.name));
			TapOnScreen(coins[0].gameObject);
			Wait(2);
			Assert.Equal(1, Get<CoinsModel>().sessionCoins);
			Assert.False(coins[0].gameObject.activeSelf);
			NoErrors();
		}

		[Fact]
		public void PowerUps_ACollectedMultiplierDoublesTheScoreUntilItsTimeRunsOut()
		{
			StartRun();
			ToNextArea();
			// The roll for the next area's power-up is random; here it falls on the multiplier.
			Get<PowerUpModel>().nextAreaPowerUp = InGamePowerUpType.Mulitplier;
			ClearArea();
			ToNextArea();
			InGamePowerUp powerUp = Get<IGenerateAreaModel>().currentArea.GetComponentInChildren<InGamePowerUp>();
			Assert.Equal(InGamePowerUpType.Mulitplier, powerUp.inGamePowerUpType);
			ScoreModel score = Get<ScoreModel>();
			int multiplier = score.GetScoreMultiplier();

			Tap(powerUp);
			Assert.Equal(PowerUpInUse.InUse, Get<PowerUpModel>().multiplier);
			Assert.Equal(multiplier * 2, score.GetScoreMultiplier());
			Wait(Get<PowerUpModel>().powerUpLengthInSeconds - 1);
			Assert.Equal(PowerUpInUse.InUse, Get<PowerUpModel>().multiplier);
			Wait(1.5f);
			Assert.Equal(PowerUpInUse.NotInUse, Get<PowerUpModel>().multiplier);
			Assert.Equal(multiplier, score.GetScoreMultiplier());
			NoErrors();
		}

		[Fact]
		public void CoinArea_APurchaseOnThePromptLeavesTheFirstAreaItsEnemiesAndTheCoinAreaPowerUpBringsACoinArea()
		{
			PlayerPrefs.SetInt("PLAY_TUTORIAL", 1);
			Load("GameScene");
			Get<IPermanentDataService>().playerCoins = 3000;
			ScreenModel screens = Get<ScreenModel>();
			PowerupPromptScreenView prompt = screens.powerUpPromptScreen.GetComponent<PowerupPromptScreenView>();
			BuyPowerUpScreenView buy = screens.buyPowerUpScreen.GetComponent<BuyPowerUpScreenView>();
			Tap(prompt.bonusButton);
			Tap(buy.buyButton);
			Tap(buy.backButton);
			Assert.Equal(0, Get<CoinsModel>().playerCoins);
			// A moment on the prompt before Play.
			Wait(2);
			Tap(prompt.playButton);
			ToNextArea();
			Assert.Equal(new[] { "EnemyStatic", "EnemyStatic" }, Array.ConvertAll(Actors(), a => a.GetType().Name));

			Get<PowerUpModel>().nextAreaPowerUp = InGamePowerUpType.CoinAreas;
			ClearArea();
			ToNextArea();
			Tap(Get<IGenerateAreaModel>().currentArea.GetComponentInChildren<InGamePowerUp>());
			ToNextArea();
			Assert.True(Get<AreaModel>().coinArea);
			// A small coin on each of the 7 by 4 squares inside the grid's edge.
			Assert.Equal(28, Get<IGenerateAreaModel>().currentArea.GetComponentsInChildren<CoinTouchObject>().Length);
			NoErrors();
		}

		[Fact]
		public void Boss_TheFifthAreaIsTheCannonBossBeatenByReturningItsShotsAndSwipingItsCannons()
		{
			GameOverReason? over = null;
			StartRun();
			Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", reason => over = reason);
			for (int area = 1; area <= 4; area++)
			{
				ToNextArea();
				if (area < 4)
				{
					ClearArea();
				}
			}
			ToNextArea();
			Assert.Equal("BossArea", Get<IGenerateAreaModel>().currentArea.name);
			Assert.True(Get<AreaModel>().bossArea);
			CannonBossModel boss = Get<CannonBossModel>();
			CannonBoss.CannonBossEnemy enemy = Get<IGenerateAreaModel>().currentArea.GetComponentInChildren<CannonBoss.CannonBossEnemy>();
			List<CannonBossState> states = new List<CannonBossState> { boss.state };
			Messenger.AddListener("CANNON_BOSS_STATE_CHANGE", () => states.Add(boss.state));
			int score = Get<ScoreModel>().score;

			// The player slices the coconuts in sight, returns the boss's melon once its target shows, and swipes the three
			// cannons while the boss is dazed.
			for (int i = 0; i < 3000 && boss.state != CannonBossState.Complete && over == null; i++)
			{
				// A slice holds the touch screen back for a moment.
				if (!Get<TouchManager>().allowTouch)
				{
					Step();
					continue;
				}
				EnemyProjectileBase shot = Array.Find(Shots(), p => (p is CoconutBossProjectile || ((CannonBossProjectile)p).targetGameObject.activeSelf) && InSight(p.gameObject));
				if (shot != null)
				{
					TapOnScreen(shot.gameObject);
				}
				else if (boss.state == CannonBossState.FirstAttackBoss || boss.state == CannonBossState.SecondAttackBoss || boss.state == CannonBossState.ThirdAttackBoss)
				{
					Touch(OnScreen(enemy.leftCannon), TouchPhase.Began);
					Touch(OnScreen(enemy.middleCannon), TouchPhase.Moved);
					Touch(OnScreen(enemy.rightCannon), TouchPhase.Moved);
					Touch(OnScreen(enemy.rightCannon), TouchPhase.Ended);
					Wait(0.5f);
					continue;
				}
				Step();
			}
			Assert.Null(over);
			Assert.Equal(new[] { CannonBossState.FirstPhase, CannonBossState.FirstAttackBoss, CannonBossState.SecondPhase, CannonBossState.SecondAttackBoss, CannonBossState.ThirdPhase, CannonBossState.ThirdAttackBoss, CannonBossState.Complete }, states.ToArray());
			Wait(4);
			Assert.True(Get<IGenerateAreaModel>().movingArea);
			Assert.True(Get<ScoreModel>().score >= score + 500);
			NoErrors();
		}

		[Fact]
		public void Difficulty_RisesByOneTwoSecondsAfterEachSiegeAndPicksEachStepsSpeed()
		{
			StartRun();
			// What AreaCompleteCommand sends as each of two siege areas ends.
			Messenger.Broadcast("SIEGE_AREA_COMPLETE");
			Messenger.Broadcast("SIEGE_AREA_COMPLETE");
			Wait(1.8f);
			Assert.Equal(1, Get<DifficultyModel>().difficulty);
			Wait(0.3f);
			Assert.Equal(3, Get<DifficultyModel>().difficulty);

			List<float> speeds = new List<float> { 5f, 4f, 3f };
			Assert.Equal(new[] { 5f, 4f, 3f, 3f }, new[] { 1, 2, 3, 9 }.Select(step => WorkOutSpeed.GetSpeed(speeds, step)));
			NoErrors();
		}

		[Theory]
		[InlineData(1, null)]
		[InlineData(8, 6)] // counting stops at six
		public void Combo_CountsTheActorsTargetedInOneTouchUpToSix(int targeted, int? combo)
		{
			StartRun();
			ToNextArea();
			int? successful = null;
			Messenger.AddListener<int>("SUCCESSFUL_COMBO", amount => successful = amount);
			int multiplier = Get<ScoreModel>().GetScoreMultiplier();
			ActorBase[] enemies = Actors();

			// What each actor the finger passes over sends, then the finger lifted.
			for (int i = 0; i < targeted; i++)
			{
				ActorTargeted target = new ActorTargeted();
				target.actor = enemies[i % enemies.Length].gameObject;
				target.position = target.actor.transform.position;
				Messenger.Broadcast<ActorTargeted>("ACTOR_TARGETED", target);
			}
			Messenger.Broadcast("TOUCH_ENDED");

			Assert.Equal(combo, successful);
			if (combo != null)
			{
				Assert.EndsWith(" +" + 10 * combo * multiplier, Get<PopUpTextModel>().GetPopUpTextTypes(PopUpTextType.Combo)[0].text);
			}
			Assert.Equal(combo == 6 ? 1 : 0, Get<ComboModel>().totalAmountOfMaxCombosInGameSession);
			Step();
			Assert.Equal(0, Get<ComboModel>().GetComboAmount());
			NoErrors();
		}

		[Fact]
		public void ScoreMultiplier_SumsMissionSetCharacterAndTheSessionsScoreBonus()
		{
			PlayerPrefs.SetInt("MissionSetPosition", 2);
			PlayerPrefs.SetString("PlayerCharacterValue", "joey");
			StartRun();
			ToNextArea();
			Messenger.Broadcast("POWER_UP_SINGLE_USE_SCORE_BONUS");

			Tap(Actors()[0]);
			Wait(0.6f);

			// A static enemy is worth one point before the multiplier: third mission set, Joey's boost, the score bonus.
			Assert.Equal(3 + 6 + 6, Get<ScoreModel>().score);
			NoErrors();
		}

		[Fact]
		public void ScoreMultiplier_TheHudsMultiplierPulsesNoBiggerThanOneAndAHalfTimesItsSizeWhateverUpdatesItMidPulse()
		{
			StartRun();
			Transform label = SceneView<View.GameScreen.GameScreenView>().multiplier.transform;
			float largest = 0f;
			for (int frame = 0; frame < 90; frame++)
			{
				if (frame % 10 == 5)
				{
					Messenger.Broadcast(frame < 40 ? "MULTIPLIER_UPDATE" : "POWER_UP_SINGLE_USE_SCORE_BONUS");
				}
				Step();
				largest = Math.Max(largest, label.localScale.x);
			}

			// The host makes the label at its resting size, 1.
			Assert.InRange(largest, 1.4f, 1.5001f);
			NoErrors();
		}

		// The enemy shots in flight.
		static EnemyProjectileBase[] Shots()
		{
			List<EnemyProjectileBase> shots = new List<EnemyProjectileBase>();
			foreach (GameObject go in EngineHost.sceneObjects)
			{
				EnemyProjectileBase shot = go.GetComponent<EnemyProjectileBase>();
				if (shot != null && go.activeInHierarchy && !shot.destroyed)
				{
					shots.Add(shot);
				}
			}
			return shots.ToArray();
		}

		// Taps the area's actors until it is complete.
		static void ClearArea()
		{
			IGenerateAreaModel areas = Get<IGenerateAreaModel>();
			for (int i = 0; i < 20 && !areas.movingArea; i++)
			{
				ActorBase actor = Array.Find(Actors(), a => !a.destroy && a.gameObject.activeInHierarchy);
				Tap(actor);
				Wait(0.5f);
			}
			Assert.True(areas.movingArea);
		}

		// The player's taps reach the game through the touch screen: a finger put down on what the camera shows there, then lifted.
		static void Tap(ActorBase actor)
		{
			TapOnScreen(actor.gameObject);
		}

		// One finger put down on the first, moved onto the second and lifted there.
		static void Drag(ActorBase from, ActorBase to)
		{
			Touch(OnScreen(from.gameObject), TouchPhase.Began);
			Touch(OnScreen(to.gameObject), TouchPhase.Moved);
			Touch(OnScreen(to.gameObject), TouchPhase.Ended);
		}

		// Nothing lies before the object's body on the camera's view of it (a shot leaving the boss is behind a cannon).
		static bool InSight(GameObject touched)
		{
			RaycastHit hit;
			return Physics.Raycast(Camera.main.ScreenPointToRay(OnScreen(touched)), out hit) && hit.collider.gameObject == touched;
		}

		// Frames until the next area has been generated, moved to and drawn, and touch is back on.
		void ToNextArea()
		{
			IGenerateAreaModel areas = Get<IGenerateAreaModel>();
			Transform current = areas.currentArea;
			for (int i = 0; i < 600 && (areas.currentArea == current || areas.movingArea || !Get<TouchManager>().allowTouch); i++)
			{
				Step();
			}
			Assert.NotSame(current, areas.currentArea);
			Step(2);
		}

		// The actors of the current area.
		static ActorBase[] Actors()
		{
			return Get<IGenerateAreaModel>().currentArea.GetComponentsInChildren<ActorBase>();
		}
	}
}
