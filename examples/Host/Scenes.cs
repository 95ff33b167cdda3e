using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using View.IntroScreen;
using View.LoadingScreen;
using View.PlayIntro;
using View.TitleScreen;

namespace Host
{
	/// <summary>
	/// The engine's part in making scenes: on each level load it creates the scene's objects, as the scene file would
	/// hold them (the context object first, so its Awake builds the root before the other objects wake).
	/// </summary>
	public static class Scenes
	{
		// The studio splash is the first scene; no code names it, so this name is the host's.
		public const string Splash = "TeldeTixScene";

		public static string currentScene;

		public static void Start()
		{
			EngineHost.Reset();
			EngineHost.onLoadLevel = Build;
			Build(Splash);
		}

		public static void Build(string sceneName)
		{
			currentScene = sceneName;
			Console.WriteLine("scene: " + sceneName);
			// The game's audio prefabs (Resources/Prefabs/Audio/...) each carry an AudioSource.
			EngineHost.PutResourceFolder("Prefabs/Audio/", typeof(AudioSource));
			// The player characters' prefabs carry their Animation (the menu's pirate plays its idle).
			EngineHost.PutResourceFolder("Prefabs/PlayerCharacters/", typeof(Animation));
			switch (sceneName)
			{
				case Splash:
					Make<TeldeTixSceneContext>("TeldeTixSceneContext", null);
					Make<TeldetixLoadingScreenView>("TeldetixLoadingScreen", view => view.loadingText = Child(view.gameObject, "loadingText", true));
					break;
				case "TitleScene":
					// TitleSceneContext does not set NGUI's event handler; the title's views need one.
					Make<TitleSceneContext>("TitleSceneContext", context => UICamera.genericEventHandler = context.gameObject);
					UiRoot();
					ScreenMediator titleScreens = MakeScreens();
					Make<TitleScreenView>("TitleScreenView", view => view.playButton = Child(titleScreens.titleScreen, "playButton", true));
					break;
				case "MenuScene":
					Make<MenuSceneContext>("MenuSceneContext", context => context.uiCamera = new GameObject("UICamera", typeof(UICamera)));
					MenuScene.Make(MakeScreens(), UiRoot());
					break;
				case "MenuLoadingScene":
					Make<LoadingScreenContext>("LoadingScreenContext", null);
					UiRoot();
					Make<MenuLoadingScreenView>("MenuLoadingScreen", view => view.sceneToLoad = MenuSceneToLoad.MenuScene);
					break;
				case "GameLoadingScene":
					Make<LoadingScreenContext>("LoadingScreenContext", null);
					UiRoot();
					Make<GameLoadingScreenView>("GameLoadingScreen", view => view.sceneToLoad = SceneToLoad.GameScene);
					break;
				case "GameScene":
					GameAssets.Put();
					// The camera is there before the context wakes: the root's camera commands read Camera.main when built.
					// It looks down on the areas from where CameraModel places it (22.5 up, 16.5 back).
					new GameObject("Main Camera", typeof(Camera)).transform.eulerAngles = new Vector3(54f, 0f, 0f);
					Make<GameContext>("GameContext", null);
					ScreenMediator screens = MakeScreens();
					GameScene.Make(screens);
					GameScreens.Make(screens, UiRoot());
					break;
				case "IntroScene":
					// No context names the intro; LoadingScreenMain binds what its objects need (SceneController, BackButtonManager).
					Make<LoadingScreenContext>("LoadingScreenContext", null);
					UiRoot();
					Make<PlayIntroView>("PlayIntro", null);
					Make<IntroScreenView>("IntroScreen", view => view.skipButton = Child(view.gameObject, "skipButton", true));
					break;
				default:
					Debug.LogError("Host: no scene named " + sceneName);
					break;
			}
		}

		// An object whose fields are set before it wakes, as a scene file's objects are.
		internal static T Make<T>(string name, Action<T> setFields) where T : Component
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			T component = go.AddComponent<T>();
			if (setFields != null)
			{
				setFields(component);
			}
			go.SetActive(true);
			return component;
		}

		/// <summary>
		/// A view on its holder as the scene file holds it: every object field a child of the holder, carrying a label, then
		/// the parts its code needs (other components, children moved into their holders, what starts hidden), set before
		/// it wakes.
		/// </summary>
		public static T View<T>(GameObject holder, Action<T> parts = null) where T : MonoBehaviour
		{
			bool active = holder.activeSelf;
			holder.SetActive(false);
			T view = holder.AddComponent<T>();
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.FieldType == typeof(GameObject))
				{
					field.SetValue(view, Child(holder, field.Name, true, typeof(UILabel)));
				}
			}
			if (parts != null)
			{
				parts(view);
			}
			holder.SetActive(active);
			return view;
		}

		/// <summary>A view on a child of its own under the parent, as a panel of a screen or a pop-up of the UI root is held.</summary>
		public static T View<T>(GameObject parent, string name, Action<T> parts = null) where T : MonoBehaviour
		{
			return View<T>(Child(parent, name, true), parts);
		}

		// A child whose components are added before it wakes.
		internal static GameObject Child(GameObject parent, string name, bool active, params Type[] components)
		{
			GameObject child = new GameObject(name);
			child.SetActive(false);
			child.transform.parent = parent.transform;
			foreach (Type component in components)
			{
				child.AddComponent(component);
			}
			child.SetActive(active);
			return child;
		}

		// Children moved into the holder they show and hide with.
		internal static void Into(GameObject holder, params GameObject[] children)
		{
			foreach (GameObject child in children)
			{
				child.transform.parent = holder.transform;
			}
		}

		// The objects of the view's object fields.
		internal static GameObject[] Parts(MonoBehaviour view)
		{
			List<GameObject> parts = new List<GameObject>();
			foreach (FieldInfo field in view.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.FieldType == typeof(GameObject))
				{
					parts.Add((GameObject)field.GetValue(view));
				}
			}
			return parts.ToArray();
		}

		internal static void Hide(params GameObject[] parts)
		{
			foreach (GameObject part in parts)
			{
				part.SetActive(false);
			}
		}

		// The scene's UI root: NGUI's root, with the mediator that sizes it; the pop-ups that are always awake sit under it.
		internal static GameObject UiRoot()
		{
			GameObject root = new GameObject("UIRoot", typeof(UIRoot));
			root.AddComponent<UiSettingsMediator>();
			return root;
		}

		/// <summary>
		/// MissionMediator with its scene data: sets of three goals that the host's runs reach (its areas, their static
		/// enemies and coins), each set paying its reward.
		/// </summary>
		internal static void Missions()
		{
			View<MissionMediator>(new GameObject("MissionMediator"), mediator => mediator.missionMediatorData = new MissionSetList
			{
				missionGoals = new List<MissionGoals>
				{
					Set(MissionReward.Coins250, Goal(MissionTypes.ClearAreas, 2), Goal(MissionTypes.CollectCoins, 5), Goal(MissionTypes.ScoreInSession, 20)),
					Set(MissionReward.Ruby1, Goal(MissionTypes.ActorType, 6), Goal(MissionTypes.ClearAreasInSession, 3), Goal(MissionTypes.SpendCoins, 250)),
					Set(MissionReward.Coins250, Goal(MissionTypes.CollectCoinsInSession, 10), Goal(MissionTypes.Score, 100), Goal(MissionTypes.ActorTypeInSession, 5)),
				},
			});
		}

		static MissionGoals Set(MissionReward reward, MissionGoal first, MissionGoal second, MissionGoal third)
		{
			return new MissionGoals { firstGoal = first, secondGoal = second, thridGoal = third, missionReward = reward };
		}

		// The actor goals count the areas' static enemies.
		static MissionGoal Goal(MissionTypes type, int amount)
		{
			return new MissionGoal { goal = type, amount = amount, actorType = ActorType.Static };
		}

		// Every screen of ScreenMediator is a blank object named after its field, hidden until a presentation shows it.
		static ScreenMediator MakeScreens()
		{
			return Make<ScreenMediator>("ScreenMediator", mediator =>
			{
				foreach (FieldInfo field in typeof(ScreenMediator).GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (field.FieldType == typeof(GameObject))
					{
						GameObject screen = new GameObject(field.Name);
						screen.SetActive(false);
						field.SetValue(mediator, screen);
					}
				}
			});
		}
	}
}
