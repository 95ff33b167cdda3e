using UnityEngine;

/// <summary>
/// What this build is: its store platform and version.
/// </summary>
public static class BuildVersion
{
	public static readonly PlatformBuildVersion PLATFORM_BUILD = PlatformBuildVersion.Google;

	/// <summary>
	/// Part of saved keys that reset with each update.
	/// </summary>
	public const int VERSION_NUMBER = 152;

	public const string VERSION_NUMBER_DISPLAY = "1.5.2";

	public static bool IsTencentPlatform()
	{
		return false;
	}

	/// <summary>
	/// Picks the text for the store this build runs on: iOS (or any other store), Google, Amazon or
	/// Windows Phone.
	/// </summary>
	public static string GetPlatformString(string ios, string google, string amazon, string wp8)
	{
		if (Application.platform == RuntimePlatform.WP8Player)
		{
			return wp8;
		}
		if (Application.platform == RuntimePlatform.Android)
		{
			if (PLATFORM_BUILD == PlatformBuildVersion.Google)
			{
				return google;
			}
			if (PLATFORM_BUILD == PlatformBuildVersion.Amazon)
			{
				return amazon;
			}
		}
		return ios;
	}

	/// <summary>
	/// The game is played in landscape.
	/// </summary>
	public static void SetAndroidScreenOrientation()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
	}
}
