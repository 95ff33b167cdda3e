using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Starts the game from its first scene and runs frames: dotnet run --project examples/Host [-- --frames N] [words...]
	/// The words are done in turn, each as soon as what it names is active in the scene:
	/// NAME taps the button NAME (HOLDER/NAME: the one inside the object HOLDER); touch:NAME puts a finger down and
	/// lifts it where the game camera shows the object NAME (one with a BoxCollider); touch:NAME:NAME2[:NAME3...] swipes
	/// from the first over each next one to the last (a repeated name is another object of that name); wait:SECONDS
	/// lets that much game time pass; back presses the device's back key; alert:BUTTON presses that button of the native
	/// alert on screen. Each native alert and interstitial is printed as it shows.
	/// </summary>
	public static class Program
	{
		const float FrameTime = 1f / 30f;

		public static int Main(string[] args)
		{
			int frames = 600;
			List<string> words = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--frames" && i + 1 < args.Length)
				{
					frames = int.Parse(args[++i], CultureInfo.InvariantCulture);
				}
				else
				{
					words.Add(args[i]);
				}
			}

			ChartboostAndroidManager.didShowInterstitialEvent += location => Console.WriteLine("interstitial: " + location);
			EtceteraAndroid.Alert shownAlert = null;
			Scenes.Start();
			int frame = 0;
			int word = 0;
			int waitUntil = 0;
			// The bodies the finger of a touch word goes over, and how many frames it has been down.
			List<BoxCollider> finger = null;
			int fingerFrame = 0;
			while (frame < frames && !EngineHost.quitRequested)
			{
				if (finger == null && word < words.Count && frame >= waitUntil)
				{
					string next = words[word];
					if (next.StartsWith("wait:", StringComparison.Ordinal))
					{
						double seconds = double.Parse(next.Substring("wait:".Length), NumberStyles.Float, CultureInfo.InvariantCulture);
						Console.WriteLine("wait: " + next.Substring("wait:".Length));
						waitUntil = frame + (int)Math.Ceiling(seconds / FrameTime);
						word++;
					}
					else if (next == "back")
					{
						// The device's back key, down for one frame.
						Console.WriteLine("back");
						EngineHost.SetKeyDown(KeyCode.Escape);
						word++;
					}
					else if (next.StartsWith("alert:", StringComparison.Ordinal))
					{
						string button = next.Substring("alert:".Length);
						if (EtceteraAndroid.alert != null && Array.IndexOf(EtceteraAndroid.alert.buttons, button) >= 0)
						{
							Console.WriteLine("alert pressed: " + button);
							EtceteraAndroid.pressAlertButton(button);
							word++;
						}
					}
					else if (next.StartsWith("touch:", StringComparison.Ordinal))
					{
						finger = Touchable(next.Substring("touch:".Length).Split(':'));
						if (finger != null)
						{
							Console.WriteLine("touch: " + next.Substring("touch:".Length));
							fingerFrame = 0;
							word++;
						}
					}
					else
					{
						GameObject button = Active(next).FirstOrDefault();
						if (button != null)
						{
							Console.WriteLine("tap: " + next);
							UICamera.Click(button);
							word++;
						}
					}
				}
				if (finger != null && Camera.main == null)
				{
					// The scene and its camera are gone: so is the finger.
					finger = null;
				}
				if (finger != null)
				{
					// Down on the first body, moved onto each next one, lifted on the last: a frame each.
					TouchPhase phase = fingerFrame == 0 ? TouchPhase.Began : fingerFrame < finger.Count ? TouchPhase.Moved : TouchPhase.Ended;
					EngineHost.SetTouches(new Touch(OnScreen(finger[Math.Min(fingerFrame, finger.Count - 1)]), phase));
					fingerFrame++;
					if (phase == TouchPhase.Ended)
					{
						finger = null;
					}
				}
				EngineHost.Step(FrameTime);
				frame++;
				if (EtceteraAndroid.alert != null && EtceteraAndroid.alert != shownAlert)
				{
					Console.WriteLine("alert: " + EtceteraAndroid.alert.title + " / " + EtceteraAndroid.alert.message + " [" + string.Join("|", EtceteraAndroid.alert.buttons) + "]");
				}
				shownAlert = EtceteraAndroid.alert;
			}
			// The app closes, by Application.Quit or at the end of the frames: as the engine does before it stops, the live
			// objects hear OnApplicationQuit (the scene's root saves the player's data then).
			EngineHost.SendApplicationQuit();

			Console.WriteLine("stopped after " + frame + " frames in " + Scenes.currentScene + (EngineHost.quitRequested ? " (Application.Quit)" : ""));
			for (; word < words.Count; word++)
			{
				Console.WriteLine("not tapped: " + words[word]);
			}
			if (EngineHost.errors.Count > 0)
			{
				Console.WriteLine(EngineHost.errors.Count + " error(s):");
				foreach (Exception e in EngineHost.errors)
				{
					Console.WriteLine("  " + e.GetType().Name + ": " + e.Message);
				}
				return 1;
			}
			return 0;
		}

		// The active objects of that name: a name such as backButton stands on many screens, most of them hidden.
		// HOLDER/NAME: those inside an object named HOLDER (a screen or a panel), where panels repeat a name.
		static IEnumerable<GameObject> Active(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject go in EngineHost.sceneObjects)
			{
				if (go.name == parts[parts.Length - 1] && go.activeInHierarchy && (parts.Length == 1 || Inside(go.transform, parts[0])))
				{
					yield return go;
				}
			}
		}

		static bool Inside(Transform t, string holder)
		{
			for (Transform up = t.parent; up != null; up = up.parent)
			{
				if (up.name == holder)
				{
					return true;
				}
			}
			return false;
		}

		// For each name, the body of the first active object of that name that has one and is not taken yet by an
		// earlier name; null until all are there and a camera shows them.
		static List<BoxCollider> Touchable(string[] names)
		{
			if (Camera.main == null)
			{
				return null;
			}
			List<BoxCollider> bodies = new List<BoxCollider>();
			foreach (string name in names)
			{
				BoxCollider found = null;
				foreach (GameObject go in Active(name))
				{
					BoxCollider body = go.GetComponent<BoxCollider>();
					if (body != null && !bodies.Contains(body))
					{
						found = body;
						break;
					}
				}
				if (found == null)
				{
					return null;
				}
				bodies.Add(found);
			}
			return bodies;
		}

		/// <summary>Where the game camera shows the middle of the body, as the touch's ray is cast against it.</summary>
		public static Vector2 OnScreen(BoxCollider body)
		{
			Transform t = body.transform;
			Vector3 screen = Camera.main.WorldToScreenPoint(t.position + Vector3.Scale(body.center, t.lossyScale));
			return new Vector2(screen.x, screen.y);
		}
	}
}
