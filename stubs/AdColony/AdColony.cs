// Stand-in for the AdColony video ads plugin (src keeps its ADCVideoZoneType): no video is available, and asking for
// one ends in OnVideoFinished(false), unless a test sets videoAvailableForTests; then the video plays to its end.
using System;

public static class AdColony
{
	public static bool videoAvailableForTests;

	public static Action<bool> OnVideoFinished;

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return videoAvailableForTests;
	}

	public static bool ShowVideoAd(string zoneId)
	{
		if (OnVideoFinished != null) OnVideoFinished(videoAvailableForTests);
		return videoAvailableForTests;
	}
}
