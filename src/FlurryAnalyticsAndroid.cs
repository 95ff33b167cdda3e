/*
 * Sends analytics events to Flurry through FlurryManager, connecting on injection; each IAnalytics
 * method passes its name and string values straight on.
 */
using UnityEngine;
using IoC;

public class FlurryAnalyticsAndroid : IInitialize, IAnalytics
{
	private const string APP_ID = "YOUR_FLURRY_API_KEY";

	/// <summary>
	/// Static, so the connect call runs once for all instances, however many are injected.
	/// </summary>
	private static bool connected = false;

	public void OnInject()
	{
		if(!connected)
		{
			FlurryManager.FlurryConnect(APP_ID);
			connected = true;
		}
	}

	public void LogEvent(string eventName)
	{
		FlurryManager.logEvent(eventName);
	}

	public void LogTimedEventWihParams(string eventName, params string[] values)
	{
		FlurryManager.logTimedEventWihParams(eventName, values);
	}

	public void LogEventWihParams(string eventName, params string[] values)
	{
		FlurryManager.logEventWihParams(eventName, values);
	}

	public void EndTimedEvent(string eventName, params string[] values)
	{
		FlurryManager.endTimedEvent(eventName, values);
	}
}
