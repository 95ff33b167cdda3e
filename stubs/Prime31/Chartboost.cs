// Stand-in for Prime31's Chartboost Android plugin (an ad service, not rebuilt): the interstitial asked for is put on
// screen (nothing is drawn) and its show is raised, as the SDK does once it has one; a shown one closes on the back key.
using System;

public static class ChartboostAndroidManager
{
	public static event Action<string> didShowInterstitialEvent;
	public static event Action<string> didFinishInterstitialEvent;

	internal static void Raise(Action<string> handlers, string location)
	{
		if (handlers != null) handlers(location);
	}

	internal static void RaiseShow(string location) { Raise(didShowInterstitialEvent, location); }
	internal static void RaiseFinish(string location) { Raise(didFinishInterstitialEvent, location); }
}

public static class ChartboostAndroid
{
	// The location of the interstitial on screen, null when none is.
	public static string interstitialShowing;

	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
	{
	}

	public static void cacheInterstitial(string location)
	{
	}

	public static void showInterstitial(string location)
	{
		interstitialShowing = location;
		ChartboostAndroidManager.RaiseShow(location);
	}

	// True when the back key closed an interstitial.
	public static bool onBackPressed()
	{
		if (interstitialShowing == null)
		{
			return false;
		}
		string location = interstitialShowing;
		interstitialShowing = null;
		ChartboostAndroidManager.RaiseFinish(location);
		return true;
	}
}
