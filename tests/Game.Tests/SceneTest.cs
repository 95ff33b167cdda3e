using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using View.MenuScreen;
using View.PowerupPromptScreen;
using Xunit;

// The engine stand-in, Messenger and the SDK stand-ins are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Starts each test from a fresh engine, a fresh saved-data file and stand-ins in their default
	/// state; scenes are made the way the host makes them.
	/// </summary>
	public abstract class SceneTest : IDisposable
	{
		protected const float Frame = 1f / 30f;

		readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");

		protected SceneTest()
		{
			FreshProcess();
			PlayerPrefs.UseFile(prefsFile);
			EngineHost.Reset();
			EngineHost.onLoadLevel = Host.Scenes.Build;
		}

		static Dictionary<FieldInfo, object> firstValues;

		/// <summary>
		/// Each test is a fresh start of the app: the static fields of the game and of the stand-ins
		/// (scene model, music source, pool, messenger, SDK listeners and switches, ...) are set back
		/// to what they held before the first test ran; a collection that was empty then is emptied.
		/// </summary>
		static void FreshProcess()
		{
			if (firstValues == null)
			{
				firstValues = new[] { typeof(Main).Assembly, typeof(EngineHost).Assembly }
					.SelectMany(a => a.GetTypes())
					.Where(t => !t.IsGenericTypeDefinition)
					.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					.Where(f => !f.IsLiteral)
					.ToDictionary(f => f, f => f.GetValue(null) is ICollection c && !(c is Array) && c.Count == 0 ? (object)c.GetType() : f.GetValue(null));
			}
			foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			{
				Type emptyCollection = first.Value as Type;
				if (emptyCollection == null)
				{
					if (!first.Key.IsInitOnly)
					{
						first.Key.SetValue(null, first.Value);
					}
				}
				else if (first.Key.IsInitOnly)
				{
					(first.Key.GetValue(null) as IList)?.Clear();
					(first.Key.GetValue(null) as IDictionary)?.Clear();
				}
				else
				{
					first.Key.SetValue(null, Activator.CreateInstance(emptyCollection));
				}
			}
		}

		public virtual void Dispose()
		{
			EngineHost.Reset();
			Messenger.Cleanup();
			PlayerPrefs.UseFile(null);
			File.Delete(prefsFile);
		}

		/// <summary>Makes the scene as the host does and runs its first frame (the Starts).</summary>
		protected void Load(string scene)
		{
			Host.Scenes.Build(scene);
			Step();
		}

		protected static void Step(int frames = 1, float deltaTime = Frame)
		{
			for (int i = 0; i < frames; i++)
			{
				EngineHost.Step(deltaTime);
			}
		}

		/// <summary>Runs frames for the given game time.</summary>
		protected static void Wait(float seconds)
		{
			Step((int)Math.Ceiling(seconds / Frame) + 1);
		}

		/// <summary>What the current scene's root bound, as its classes get it injected.</summary>
		protected static T Get<T>()
		{
			return IoC.UnityContainer.current.Build<T>();
		}

		/// <summary>A tap on a button, delivered the way NGUI delivers a touch.</summary>
		protected static void Tap(GameObject button)
		{
			UICamera.Click(button);
			Step();
		}

		/// <summary>The view of that kind that the scene holds (the first that fits), shown or hidden.</summary>
		protected static T SceneView<T>(Func<T, bool> fits = null) where T : Component
		{
			return EngineHost.sceneObjects.SelectMany(go => go.GetComponents<T>()).First(view => fits == null || fits(view));
		}

		/// <summary>
		/// The run as the player starts it: the game scene (with what the test adds to it before it
		/// wakes), the tutorial done, and Play tapped on the power-up prompt the scene opens with.
		/// </summary>
		protected static void StartRun(Action sceneMade = null)
		{
			PlayerPrefs.SetInt("PLAY_TUTORIAL", 1);
			Host.Scenes.Build("GameScene");
			if (sceneMade != null)
			{
				sceneMade();
			}
			Step();
			ScreenModel screens = Get<ScreenModel>();
			Assert.Same(screens.powerUpPromptScreen, screens.currentScreen);
			Tap(screens.powerUpPromptScreen.GetComponent<PowerupPromptScreenView>().playButton);
		}

		/// <summary>A finger put down on what the camera shows of the object, then lifted.</summary>
		protected static void TapOnScreen(GameObject touched)
		{
			Vector2 at = OnScreen(touched);
			Touch(at, TouchPhase.Began);
			Touch(at, TouchPhase.Ended);
		}

		protected static void Touch(Vector2 at, TouchPhase phase)
		{
			EngineHost.SetTouches(new Touch(at, phase));
			Step();
		}

		/// <summary>Where the camera shows the middle of the object's body.</summary>
		protected static Vector2 OnScreen(GameObject touched)
		{
			return Host.Program.OnScreen(touched.GetComponent<BoxCollider>());
		}

		protected static Vector2 OnScreen(Vector3 point)
		{
			Vector3 screen = Camera.main.WorldToScreenPoint(point);
			return new Vector2(screen.x, screen.y);
		}

		/// <summary>The menu hub's view, as the host puts it on the menu screen.</summary>
		protected static MenuScreenView MenuView
		{
			get { return Get<ScreenModel>().menuScreen.GetComponent<MenuScreenView>(); }
		}

		protected static void NoErrors()
		{
			Assert.True(EngineHost.errors.Count == 0, string.Join("\n", EngineHost.errors));
		}
	}
}
