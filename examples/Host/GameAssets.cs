using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The engine's asset database for the game scene: the prefabs the run takes (the player characters, the touch cursor, the actors the
	/// scene's areas place, the cannon boss and its shots, the player's and the enemies' shots, coins, pick-ups, the smoke trail), each
	/// made of the project's own components for it. Every other path gives the engine's blank placeholder (the effects among them,
	/// which the code only places and pools).
	/// </summary>
	public static class GameAssets
	{
		public static void Put()
		{
			// The player characters are animated models holding a pistol with its cork, a cutlass hand and a place on the body.
			foreach (string character in new[] { "EricPirate", "Bear", "Blossom", "Dragon", "MrCat", "Pearl", "Joey", "Spark", "Pug", "Alice", "Wally", "CaptainBeard", "Ricki", "Misa", "Bamboo" })
			{
				PlayerCharacterMediator parts = Prefab("Prefabs/PlayerCharacters/CH_HER_" + character, typeof(Animation), typeof(PlayerCharacterMediator)).GetComponent<PlayerCharacterMediator>();
				parts.cork.transform.parent = parts.pistol.transform;
			}
			GameObject cursor = Prefab("Prefabs/UI/TouchCursor", typeof(ParticleSystem));
			Child(cursor, "Trail").AddComponent<ParticleSystem>();
			EngineHost.PutResource("Prefabs/UI/TouchCursor", cursor);

			Prefab("Prefabs/Actors/Enemies/EnemyStatic", typeof(EnemyStatic));
			Prefab("Prefabs/Actors/Enemies/EnemyStaticDouble", typeof(EnemyStaticDoubleHit));
			Prefab("Prefabs/Actors/Barrel", typeof(ActorSmashableBarrel));
			Prefab("Prefabs/Actors/ActorWarpBox", typeof(ActorWarpBox));
			// Hazards: the plain thrower and its coconut or banana, the watermelon (each a flight of three seconds at every
			// difficulty), the lava bomb.
			Prefab("Prefabs/Actors/Enemies/EnemyProjectile", typeof(EnemyProjectile));
			foreach (string curving in new[] { "Coconut", "Banana" })
			{
				Prefab("Prefabs/Projectiles/enemy/" + curving, typeof(EnemyCurvingProjectile)).GetComponent<EnemyCurvingProjectile>().speedList = new List<int> { 6 };
			}
			Prefab("Prefabs/Projectiles/enemy/WaterMelon", typeof(EnemyReboundProjectile)).GetComponent<EnemyReboundProjectile>().speedList = new List<int> { 6 };
			Prefab("Prefabs/Actors/Enemies/Bombs/Bomb", typeof(EnemyBomb));
			// The player's shots: the cork, the bomb and the one-hit shot of their power-ups.
			foreach (Type shot in new[] { typeof(PlayerCorkProjectile), typeof(PlayerBombProjectile), typeof(PlayerOneHitProjectile) })
			{
				Prefab("Prefabs/Projectiles/Player/" + shot.Name, shot, typeof(Renderer));
			}
			Prefab("Prefabs/Effects/SmokeTrailEffect", typeof(ParticleSystem));
			Prefab("Prefabs/Coins/SmallCoin", typeof(CoinTouchObject));
			Prefab("Prefabs/Coins/LargeCoin", typeof(CoinTouchObject));
			foreach (string powerUp in new[] { "PowerUpCutlas", "PowerUpEnemiesDieOnOneHit", "PowerUpDestroyBombAndShield", "PowerUpCoinArea", "PowerUpCoinMagnet", "PowerUpMysteryBox", "PowerUpRuby", "PowerUpMultiplier", "PowerUpPlayerProjectileBomb" })
			{
				// Pick-ups float above the ground, over the actors' heads.
				Prefab("Prefabs/InGamePowerUps/" + powerUp, typeof(InGamePowerUp)).GetComponent<InGamePowerUp>().ypos = 1.5f;
			}
			for (int i = 1; i <= 18; i++)
			{
				Prefab("Prefabs/InGamePowerUps/weeklychallenge/" + i.ToString("00") + "_WeeklyChallengeToken", typeof(InGamePowerUp));
				if (i <= 9)
				{
					Prefab("Prefabs/InGamePowerUps/dailychallenge/DailyChallengePowerUpPiece" + i, typeof(InGamePowerUp));
					// A slide tile is a thin square lying on the ground, which the finger slides along.
					BoxCollider tile = Prefab("Prefabs/Actors/dailychallenge/DailyChallengeSlidePiece" + i, typeof(ActorTileSlide)).GetComponent<BoxCollider>();
					tile.center = new Vector3(0, 0.05f, 0);
					tile.size = new Vector3(1, 0.1f, 1);
				}
			}

			// The cannon boss: its character is animated, its three cannons are actors of their own.
			CannonBoss.CannonBossEnemy boss = Prefab("Prefabs/Actors/bossess/CannonBoss/CannonBoss", typeof(CannonBoss.CannonBossEnemy)).GetComponent<CannonBoss.CannonBossEnemy>();
			boss.bossCharacter.AddComponent<Animation>();
			Cannon(boss.leftCannon, EnemyProjectileType.CoconutBossLeft, -3);
			Cannon(boss.middleCannon, EnemyProjectileType.CoconutBossMiddle, 0);
			Cannon(boss.rightCannon, EnemyProjectileType.CoconutBossRight, 3);
			// The melon's lock-on target is hidden until the melon comes within reach.
			Prefab("Prefabs/Projectiles/enemy/bossess/CannonBoss/CannonBossProjectile", typeof(CannonBossProjectile)).GetComponent<CannonBossProjectile>().targetGameObject.SetActive(false);
			Prefab("Prefabs/Projectiles/enemy/bossess/CannonBoss/CoconutBossProjectile", typeof(CoconutBossProjectile));
		}

		// A prefab is built out of the scene, so its behaviours wake only in the copies made from it. What the player touches
		// (actors, coins) has a collider for its body, standing on its origin; the parts its components name (a hat, a shield)
		// are children.
		static GameObject Prefab(string path, params Type[] components)
		{
			GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			prefab.SetActive(false);
			foreach (Type type in components)
			{
				Component component = prefab.AddComponent(type);
				if (component is ActorBase || component is CoinTouchObject || component is EnemyProjectileBase)
				{
					prefab.AddComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
				}
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (field.FieldType == typeof(GameObject))
					{
						field.SetValue(component, Child(prefab, field.Name));
					}
					else if (field.FieldType == typeof(Transform))
					{
						field.SetValue(component, Child(prefab, field.Name).transform);
					}
				}
			}
			// Put once built: its parts leave the scene with it.
			EngineHost.PutResource(path, prefab);
			prefab.SetActive(true);
			return prefab;
		}

		// The cannons stand in a row in front of the boss.
		static void Cannon(GameObject cannon, EnemyProjectileType fires, float x)
		{
			cannon.transform.localPosition = new Vector3(x, 0, -2);
			cannon.AddComponent<CannonBoss.CannonBossCannon>().type = fires;
			cannon.AddComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
		}

		static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name);
			child.SetActive(false);
			child.transform.parent = parent.transform;
			child.SetActive(true);
			return child;
		}
	}
}
