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
		static string Text(object message)
		{
			return message == null ? "Null" : message.ToString();
		}

		public static void Log(object message) { Console.Out.WriteLine(Text(message)); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + Text(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + Text(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.Out.WriteLine(exception.ToString()); }
	}

	public enum RuntimePlatform
	{
		Android = 11,
		WP8Player = 20
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
		Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
		Hungarian = 18
	}

	public static class Application
	{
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
		Unknown,
		Portrait,
		PortraitUpsideDown,
		LandscapeLeft,
		LandscapeRight
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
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
		public static Vector3 mousePosition { get { return EngineHost.mousePosition; } }
		public static bool GetKeyDown(KeyCode key) { return EngineHost.keysDown.Contains(key); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && EngineHost.mouseUp; }
		public static bool GetMouseButton(int button) { return button == 0 && EngineHost.mouseHeld; }

		// Only the default "Fire1" button (the left mouse button) exists.
		public static bool GetButton(string buttonName)
		{
			if (buttonName != "Fire1")
			{
				throw new ArgumentException("Input Button " + buttonName + " is not setup.");
			}
			return EngineHost.mouseHeld;
		}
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

		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}
	}
}
