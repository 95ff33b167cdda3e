using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The game scene's own objects, as its scene file holds them: the camera's mediator, the areas (intro, normal, siege,
	/// tutorial, warp, boss, daily challenge) with their mediators and actor markers, the area generator, and the pop-up
	/// panel. The areas hold a few of the game's actor types; ground templates are prefab references (only their names are read).
	/// </summary>
	public static class GameScene
	{
		const int TutorialSteps = 12;

		public static void Make(ScreenMediator screens)
		{
			// The run begins on the power-up prompt (the root shows it); its Play (or back) starts the intro area. The
			// IntroAreaMediator, which would start the intro at once and hide the prompt unseen, is not in the scene.
			// The pop-up panel (targets, score labels, finger pointer) is always shown; nothing in the code shows it.
			screens.popUpPanel.SetActive(true);

			GameObject lineManagerCamera = new GameObject("LineManagerCamera");
			Scenes.Make<CameraMediator>("CameraMediator", mediator => mediator.lineManagerCamera = lineManagerCamera.transform);

			List<GameObject> groundTemplates = new List<GameObject>();
			for (int i = 1; i <= 4; i++)
			{
				groundTemplates.Add((GameObject)Resources.Load("Prefabs/GroundTemplates/Jungle/GroundTemplate" + i));
			}
			GameObject groundA = groundTemplates[0];
			GameObject groundB = groundTemplates[1];
			GameObject groundC = groundTemplates[2];
			GameObject groundD = groundTemplates[3];

			GameObject output = new GameObject("AreaOutput");
			GameObject intro = new GameObject("IntroArea");

			GameObject areas = new GameObject("Areas");
			Area<AreaMediator>(areas, "AreaStatic", groundA, m => m.killsNeededToEndArea = 2, (new Vector3(-2, 0, 0), ActorType.Static), (new Vector3(2, 0, 0), ActorType.Static));
			Area<AreaMediator>(areas, "AreaBarrels", groundB, m => { m.killsNeededToEndArea = 1; m.displayFromAreaCount = 1; }, (new Vector3(0, 0, 0), ActorType.StaticDoubleHit), (new Vector3(2, 0, -1), ActorType.SmashableBarrel));

			GameObject siegeAreas = new GameObject("SiegeAreas");
			Area<SiegeAreaMediator>(siegeAreas, "SiegeArea", groundC, m => m.killsNeededToEndArea = 3, (new Vector3(-2, 0, 0), ActorType.Static), (new Vector3(0, 0, 1), ActorType.Static), (new Vector3(2, 0, 0), ActorType.Static));

			// Each tutorial area holds what its step waits for: steps one, three and five place their own enemies; the others
			// wait for so many of the area's enemies destroyed (step two then for their coins), step eleven for the banana
			// its thrower throws to be sliced and the thrower destroyed.
			int[] tutorialEnemies = { 0, 3, 0, 5, 0, 3, 2, 5, 3, 4, 0, 3 };
			GameObject tutorial = new GameObject("TutorialAreas");
			List<GameObject> tutorialAreas = new List<GameObject>();
			for (int i = 0; i < TutorialSteps; i++)
			{
				(Vector3, ActorType)[] actors = i == 10 ? new[] { (new Vector3(0, 0, 1), ActorType.Projectile) } : Row(tutorialEnemies[i], ActorType.Static, 2, 0);
				tutorialAreas.Add(Area<TutorialAreaMediator>(tutorial, "TutorialArea" + (i + 1), groundTemplates[i % 4], null, actors));
			}

			// Neighbouring areas take different templates: the pool holds two of each.
			// The single areas keep out of the random rotation: shown from and removed at the same count, they are never available.
			GameObject warp = Area<AreaMediator>(null, "WarpArea", groundD, Single(0), (new Vector3(0, 0, 0), ActorType.WarpBox));
			GameObject boss = Area<AreaMediator>(null, "BossArea", groundA, Single(1), (new Vector3(0, 0, 2), ActorType.CannonBoss));
			// The daily challenge's nine slide tiles wait in a row at the front, to be slid into the picture's three by three
			// squares in the middle; the finished picture ends the area (no kill does).
			GameObject dailyChallenge = Area<AreaMediator>(null, "DailyChallengeArea", groundB, Single(1), Row(9, ActorType.TileSlide, 1, -3));

			Scenes.Make<GenerateRandomAreaMediator>("GenerateRandomAreaMediator", mediator =>
			{
				mediator.areaOutputObject = output;
				mediator.startGameWithGroundTemplateType = GroundTemplates.Jungle;
				mediator.introArea = intro;
				mediator.warpArea = warp;
				mediator.bossArea = boss;
				mediator.siegeAreas = siegeAreas;
				mediator.areas = areas;
				mediator.dailyChallengeArea = dailyChallenge;
				mediator.tutorialAreas = tutorialAreas;
				mediator.groundTemplates = groundTemplates;
				// A short round: areas 1 and 2 normal, 3 a siege, 4 a warp, 5 the boss.
				mediator.siegeAreaMod = 3;
				mediator.warpAreaMod = 4;
				mediator.displayBossOnlyAtArea = 5;
			});
		}

		static Action<AreaMediator> Single(int kills)
		{
			return m =>
			{
				m.displayFromAreaCount = 1000;
				m.removeAfterAreaCount = 1000;
				m.killsNeededToEndArea = kills;
			};
		}

		// Actors of one type in a row across the middle of the area, so far apart, at the given depth.
		static (Vector3, ActorType)[] Row(int count, ActorType type, int apart, int z)
		{
			(Vector3, ActorType)[] row = new (Vector3, ActorType)[count];
			for (int i = 0; i < count; i++)
			{
				row[i] = (new Vector3(apart * (2 * i - count + 1) / 2f, 0, z), type);
			}
			return row;
		}

		// An area with its mediator (the ground template set) and its actor markers as children.
		static GameObject Area<T>(GameObject holder, string name, GameObject groundTemplate, Action<T> setFields, params (Vector3 position, ActorType type)[] actors) where T : MonoBehaviour
		{
			T mediator = Scenes.Make<T>(name, m =>
			{
				typeof(T).GetField("groundTemplate").SetValue(m, groundTemplate);
				if (setFields != null)
				{
					setFields(m);
				}
				if (holder != null)
				{
					m.transform.parent = holder.transform;
				}
			});
			for (int i = 0; i < actors.Length; i++)
			{
				(Vector3 position, ActorType type) actor = actors[i];
				Scenes.Make<ActorGeneratorMediator>("ActorGenerator" + (i + 1), m =>
				{
					m.actorLevelData = Actors(actor.type);
					m.transform.parent = mediator.transform;
					m.transform.localPosition = actor.position;
				});
			}
			return mediator.gameObject;
		}

		// One actor type at the marker's place, the same in every area count.
		static ActorLevelData Actors(ActorType actorType)
		{
			ActorData actor = new ActorData();
			actor.actorType = actorType;
			// The scene's one thrower, the tutorial's, throws bananas.
			actor.projectile = EnemyProjectileType.Banana;
			AreaListData list = new AreaListData();
			list.actorDataList = new List<ActorData> { actor };
			ActorLevelData data = new ActorLevelData();
			data.areaDataChangedByAreaStepper = new List<AreaListData> { list };
			return data;
		}
	}
}
