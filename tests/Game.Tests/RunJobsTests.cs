using System;
using System.Reflection;
using UnityEngine;
using View.PowerupPromptScreen;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
	/// <summary>The run itself (issue 17), from the game scene's root as the host makes the scene.</summary>
	public class RunJobsTests : SceneTest
	{
		readonly ITestOutputHelper output;

		public RunJobsTests(ITestOutputHelper output)
		{
			this.output = output;
		}

		// The game scene with the run's prefabs, the tutorial done, and Play tapped on the prompt the scene opens with.
		void StartRun()
		{
			PlayerPrefs.SetInt("PLAY_TUTORIAL", 1);
			RunPrefabs.Put();
			Load("GameScene");
			PowerupPromptScreenView prompt = View<PowerupPromptScreenView>(Get<ScreenModel>().powerUpPromptScreen);
			Step();
			Tap(prompt.playButton);
			// Nothing in the code sets the pistol the shots leave from (the character's own component did, and it is not in
			// src): it is set here as that component would, to a part of the player.
			PlayerModel player = Get<PlayerModel>();
			player.playerInGamePistol = new GameObject("Pistol");
			player.playerInGamePistol.transform.parent = player.playerInGame.transform;
		}

		void Errors()
		{
			foreach (Exception e in EngineHost.errors)
			{
				output.WriteLine(e.ToString());
			}
		}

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

			Wait(1.2f);
			Assert.Equal(12.49353f, Camera.main.transform.position.y, 3);
			Wait(1.5f);
			Assert.True(resumed);
			Errors();
			NoErrors();
		}

		[Fact]
		public void Touch_TappingAnEnemyFiresACorkThatDestroysItAndDropsACoin()
		{
			StartRun();
			ToNextArea();
			ActorBase enemy = Actors()[0];
			int score = Get<ScoreModel>().score;

			output.WriteLine("enemy " + enemy.name + " at " + enemy.transform.position + " area " + Get<IGenerateAreaModel>().currentArea.position + " cam " + Camera.main.transform.position + " touch " + Get<TouchManager>().allowTouch + " state " + Get<GameStateModel>().state);
			Messenger.AddListener<TouchedObject>("OBJECT_TOUCHED", t => output.WriteLine("touched " + t.objectHit.name + " " + t.point));
			Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", t => output.WriteLine("targeted"));
			Messenger.AddListener("TOUCH_ENDED", () => output.WriteLine("ended"));
			Tap(enemy);
			Wait(1);

			Assert.True(enemy.destroy);
			Assert.False(enemy.gameObject.activeSelf);
			Assert.True(Get<ScoreModel>().score > score);
			Errors();
			NoErrors();
		}

		// The player's taps reach the game through the touch screen: a finger put down on what the camera shows there, then lifted.
		static void Tap(ActorBase actor)
		{
			BoxCollider body = actor.GetComponent<BoxCollider>();
			Vector3 screen = Camera.main.WorldToScreenPoint(body.transform.position + body.center);
			EngineHost.SetTouches(new Touch(new Vector2(screen.x, screen.y), TouchPhase.Began));
			Step();
			EngineHost.SetTouches(new Touch(new Vector2(screen.x, screen.y), TouchPhase.Ended));
			Step();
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

		// A view with every object field set to a child of its own carrying a label, as its scene object holds them.
		static T View<T>(GameObject holder) where T : MonoBehaviour
		{
			bool active = holder.activeSelf;
			holder.SetActive(false);
			T view = holder.AddComponent<T>();
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.FieldType == typeof(GameObject))
				{
					GameObject child = new GameObject(field.Name, typeof(UILabel));
					child.transform.parent = holder.transform;
					field.SetValue(view, child);
				}
			}
			holder.SetActive(active);
			return view;
		}
	}

	/// <summary>
	/// The prefabs the run takes from its object pool, as the project's asset database holds them: each made of the project's
	/// own component for it, with a collider where the player touches it.
	/// </summary>
	static class RunPrefabs
	{
		public static void Put()
		{
			Prefab<EnemyStatic>("Prefabs/Actors/Enemies/EnemyStatic");
			Prefab<EnemyStaticDoubleHit>("Prefabs/Actors/Enemies/EnemyStaticDouble");
			Prefab<ActorSmashableBarrel>("Prefabs/Actors/Barrel");
			Prefab<PlayerCorkProjectile>("Prefabs/Projectiles/Player/PlayerCorkProjectile", typeof(Renderer));
			Prefab<ParticleSystem>("Prefabs/Effects/SmokeTrailEffect");
		}

		// Actors stand on the ground: their body's collider sits above their origin.
		static GameObject Prefab<T>(string path, params Type[] more) where T : Component
		{
			GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			prefab.SetActive(false);
			EngineHost.PutResource(path, prefab);
			prefab.AddComponent<T>();
			foreach (Type type in more)
			{
				prefab.AddComponent(type);
			}
			if (typeof(ActorBase).IsAssignableFrom(typeof(T)))
			{
				prefab.AddComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
			}
			prefab.SetActive(true);
			return prefab;
		}
	}
}
