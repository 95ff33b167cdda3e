/*
 * Plays AdColony video ads from one zone and reports each result as a messenger event:
 * WATCH_VIDEO_COMPLETE when an ad was shown, and NO_AVAILABLE_VIDEOS when none is ready or none
 * was shown. AdColony is configured once per process, the finish handler is attached on each
 * injection, and SCENE_CHANGE detaches it.
 */
using UnityEngine;
using IoC;

public class WatchVideoAndroid : IInitialize, IWatchVideoAdvert
{
	private const string APP_ID = "YOUR_ADCOLONY_APP_ID";
	private const string ZONE_ID = "YOUR_ADCOLONY_ZONE_ID";

	/// <summary>
	/// Static, so an instance injected after a scene change skips Configure but still subscribes
	/// its own handler.
	/// </summary>
	private static bool configured = false;

	public void OnInject()
	{
		if(!configured)
		{
			configured = true;
			AdColony.Configure(BuildVersion.VERSION_NUMBER_DISPLAY, APP_ID, ZONE_ID);
		}

		AdColony.OnVideoFinished += VideoFinished;
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}

	public bool IsVideoAvailable()
	{
		return AdColony.IsVideoAvailable(ZONE_ID);
	}

	public void PlayVideo()
	{
		if(IsVideoAvailable())
		{
			AdColony.ShowVideoAd(ZONE_ID);
		}
		else
		{
			Messenger.Broadcast("NO_AVAILABLE_VIDEOS");
		}
	}

	private void VideoFinished(bool adShown)
	{
		if(adShown)
		{
			Messenger.Broadcast("WATCH_VIDEO_COMPLETE");
		}
		else
		{
			Messenger.Broadcast("NO_AVAILABLE_VIDEOS");
		}
	}

	private void CleanListeners()
	{
		AdColony.OnVideoFinished -= VideoFinished;
	}
}
