using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using View.PowerupPromptScreen;
using View.SplatScreen;
using Xunit;

namespace Game.Tests
{
	/// <summary>The run's hazards: enemy shots that reach the player and lava bombs, from the game scene's root.</summary>
	public class RunHazardsTests : SceneTest
	{
		GameOverReason? over;

		[Fact]
		public void Shot_AThrowersCoconutThatReachesThePlayerEndsTheRunOnTheContinueScreen()
		{
			EnemyProjectile thrower = (EnemyProjectile)StartRunWith(ActorType.Projectile, EnemyProjectileType.Coconut);
			ScreenModel screens = Get<ScreenModel>();

			for (int i = 0; i < 300 && over == null; i++)
			{
				Step();
			}

			Assert.Equal(GameOverReason.Projectile, over);
			Assert.False(thrower.destroy);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(GameState.Paused, Get<GameStateModel>().state);
			Assert.Same(screens.contineScreen, screens.currentScreen);
			NoErrors();
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)] // the destroy-bombs-and-shields power-up breaks it instead
		public void Bomb_TouchingALavaBombEndsTheRunUnlessTheDestroyBombsPowerUpIsOn(bool powerUp)
		{
			EnemyBomb bomb = (EnemyBomb)StartRunWith(ActorType.Bomb, EnemyProjectileType.None);
			if (powerUp)
			{
				Messenger.Broadcast("POWER_UP_DESTROY_BOMB_AND_SHIELD");
			}

			TapOnScreen(bomb.gameObject);
			Wait(0.5f);

			Assert.True(bomb.destroy);
			Assert.Equal(powerUp ? (GameOverReason?)null : GameOverReason.Bomb, over);
			Assert.Equal(powerUp ? 1f : 0f, Time.timeScale);
			NoErrors();
		}

		[Fact]
		public void Splat_TheScreenIsSplatteredInTheColourLastThrown()
		{
			StartRun();
			SplatScreenView splat = Get<ScreenModel>().splatScreen.GetComponent<SplatScreenView>();

			// What a tapped boom fruit sends, then a rebound shot reaching the player, the splat still up.
			Messenger.Broadcast("SPLAT_SCREEN_ORANGE");
			Step();
			Assert.True(splat.orangeSplat.activeSelf && !splat.greenSplat.activeSelf);
			Messenger.Broadcast("SPLAT_SCREEN_GREEN");
			Step();
			Assert.True(splat.greenSplat.activeSelf && !splat.orangeSplat.activeSelf);
			NoErrors();
		}

		// The game scene (Load, with one more actor marker put in its first area before the first frame, as the scene file
		// would hold it) and Play tapped on the power-up prompt; then frames until that area has arrived and touch is back on.
		// Gives the marker's actor.
		ActorBase StartRunWith(ActorType type, EnemyProjectileType projectile)
		{
			Transform first = null;
			StartRun(() =>
			{
				first = EngineHost.sceneObjects.First(go => go.name == "AreaStatic").transform;
				GameObject marker = new GameObject("ActorGenerator3");
				marker.SetActive(false);
				marker.transform.parent = first;
				marker.transform.localPosition = new Vector3(0, 0, 1);
				ActorData actor = new ActorData();
				actor.actorType = type;
				actor.projectile = projectile;
				AreaListData list = new AreaListData();
				list.actorDataList = new List<ActorData> { actor };
				marker.AddComponent<ActorGeneratorMediator>().actorLevelData = new ActorLevelData { areaDataChangedByAreaStepper = new List<AreaListData> { list } };
				marker.SetActive(true);
			});
			Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", reason => over = reason);

			IGenerateAreaModel areas = Get<IGenerateAreaModel>();
			for (int i = 0; i < 600 && (areas.currentArea != first || areas.movingArea || !Get<TouchManager>().allowTouch); i++)
			{
				Step();
			}
			Assert.Same(first, areas.currentArea);
			return first.GetComponentsInChildren<ActorBase>().Single(a => a.actorType == type);
		}
	}
}
