// Stand-in for UnityEngine (the engine is the host, not rebuilt here): Time, Debug, Application, Screen, Input, Resources.
using System;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeExact;
		static double realtime;

		public static float time { get { return (float)timeExact; } }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale = 1f;
		public static float realtimeSinceStartup { get { return (float)realtime; } }
		public static int frameCount { get; private set; }

		internal static void Advance(float delta)
		{
			frameCount++;
			unscaledDeltaTime = delta;
			deltaTime = delta * timeScale;
			timeExact += deltaTime;
			realtime += delta;
		}

		internal static void Reset()
		{
			timeExact = 0;
			realtime = 0;
			deltaTime = 0f;
			unscaledDeltaTime = 0f;
			timeScale = 1f;
			frameCount = 0;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform
	{
		Android,
		WP8Player
	}

	public enum SystemLanguage
	{
		English, Chinese, ChineseSimplified, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish
	}

	public static class Application
	{
		/// <summary>
		/// isEditor, platform and systemLanguage are fixed here (false, Android, English), unlike
		/// Unity, which reports the real build and device.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static int targetFrameRate = -1;
		public static string loadedLevelName { get; internal set; }

		static Application()
		{
			loadedLevelName = "";
		}

		// The level is loaded at the end of the current frame (see EngineHost.onLoadLevel).
		public static void LoadLevel(string name)
		{
			EngineHost.pendingLevel = name;
		}

		public static void Quit()
		{
			EngineHost.quitRequested = true;
		}

		/// <summary>
		/// Unity opens the address in the browser. This stub only records it for the host and logs
		/// it.
		/// </summary>
		public static void OpenURL(string url)
		{
			EngineHost.lastOpenedUrl = url;
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		public static int width { get { return EngineHost.screenWidth; } }
		public static int height { get { return EngineHost.screenHeight; } }
		public static ScreenOrientation orientation { get; set; }
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public enum KeyCode
	{
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }

		public Touch(Vector2 position, TouchPhase phase) : this()
		{
			this.position = position;
			this.phase = phase;
		}
	}

	public static class Input
	{
		public static int touchCount { get { return EngineHost.touches.Length; } }
		public static Touch GetTouch(int index) { return EngineHost.touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return EngineHost.keysDown.Contains(key); }

		// No mouse here: the game is played by touch (the host and tests set the touches).
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool GetButton(string buttonName) { return false; }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return EngineHost.Load(path, null);
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			return EngineHost.Load(path, systemTypeInstance);
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)EngineHost.Load(path, typeof(T));
		}

		/// <summary>
		/// Nothing is unloaded here, unlike Unity, which frees assets no longer referenced.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}
	}
}
