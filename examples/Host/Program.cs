using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Starts the game from its first scene and runs frames: dotnet run --project examples/Host [-- --frames N] [tap names...]
	/// Each tap name is a button tapped, in turn, as soon as an active object of that name is in the scene.
	/// </summary>
	public static class Program
	{
		const float FrameTime = 1f / 30f;

		public static int Main(string[] args)
		{
			int frames = 600;
			List<string> taps = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--frames" && i + 1 < args.Length)
				{
					frames = int.Parse(args[++i], CultureInfo.InvariantCulture);
				}
				else
				{
					taps.Add(args[i]);
				}
			}

			Scenes.Start();
			int frame = 0;
			int tap = 0;
			while (frame < frames && !EngineHost.quitRequested)
			{
				if (tap < taps.Count)
				{
					GameObject button = EngineHost.Find(taps[tap]);
					if (button != null && button.activeInHierarchy)
					{
						Console.WriteLine("tap: " + taps[tap]);
						UICamera.Click(button);
						tap++;
					}
				}
				EngineHost.Step(FrameTime);
				frame++;
			}
			// As the engine does before it stops, the live objects hear OnApplicationQuit.
			if (EngineHost.quitRequested)
			{
				EngineHost.SendApplicationQuit();
			}

			Console.WriteLine("stopped after " + frame + " frames in " + Scenes.currentScene + (EngineHost.quitRequested ? " (Application.Quit)" : ""));
			for (; tap < taps.Count; tap++)
			{
				Console.WriteLine("not tapped: " + taps[tap]);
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
	}
}
