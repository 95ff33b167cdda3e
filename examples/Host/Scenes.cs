using System;
using System.Reflection;
using UnityEngine;
using View.IntroScreen;
using View.LoadingScreen;
using View.MenuScreen;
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
					ScreenMediator titleScreens = MakeScreens();
					Make<TitleScreenView>("TitleScreenView", view => view.playButton = Child(titleScreens.titleScreen, "playButton", true));
					break;
				case "MenuScene":
					Make<MenuSceneContext>("MenuSceneContext", context => context.uiCamera = new GameObject("UICamera", typeof(UICamera)));
					View<MenuScreenView>(MakeScreens().menuScreen);
					break;
				case "MenuLoadingScene":
					Make<LoadingScreenContext>("LoadingScreenContext", null);
					Make<MenuLoadingScreenView>("MenuLoadingScreen", view => view.sceneToLoad = MenuSceneToLoad.MenuScene);
					break;
				case "GameLoadingScene":
					Make<LoadingScreenContext>("LoadingScreenContext", null);
					Make<GameLoadingScreenView>("GameLoadingScreen", view => view.sceneToLoad = SceneToLoad.GameScene);
					break;
				case "GameScene":
					GameAssets.Put();
					// The camera is there before the context wakes: the root's camera commands read Camera.main when built.
					// It looks down on the areas from where CameraModel places it (22.5 up, 16.5 back).
					new GameObject("Main Camera", typeof(Camera)).transform.eulerAngles = new Vector3(54f, 0f, 0f);
					Make<GameContext>("GameContext", null);
					GameScene.Make(MakeScreens());
					break;
				case "IntroScene":
					// No context names the intro; LoadingScreenMain binds what its objects need (SceneController, BackButtonManager).
					Make<LoadingScreenContext>("LoadingScreenContext", null);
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
		/// A view on its holder as the scene file holds it: every object field a child of the holder, carrying a label.
		/// </summary>
		public static T View<T>(GameObject holder) where T : MonoBehaviour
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

		static GameObject Child(GameObject parent, string name, bool active)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			child.SetActive(active);
			return child;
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
