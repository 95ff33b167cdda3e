/*
 * Sends analytics events through FlurryManager, passing each call straight through. The static
 * connected flag means only the first injected instance connects with the app key, and later
 * instances skip the connect.
 */
using UnityEngine;

public class FlurryAnalyticsIOS : IoC.IInitialize, IAnalytics {

    private const string APP_ID = "YOUR_FLURRY_API_KEY";
    private static bool connected = false;

    public void OnInject() {
        if (!connected){
            FlurryManager.FlurryConnect(APP_ID);
            connected = true;
        }
    }

    public void LogEvent(string eventName) {
        FlurryManager.logEvent(eventName);
    }

    public void LogEvent(string eventName, bool isTimed) {
        FlurryManager.logEvent(eventName, isTimed);
    }

    /// <summary>
    /// The values array is passed as given, so the grouping of names and values is up to the
    /// caller.
    /// </summary>
    public void LogTimedEventWihParams(string eventName, params string[] values) {
        FlurryManager.logTimedEventWihParams(eventName, values);
    }

    public void LogEventWihParams(string eventName, params string[] values) {
        FlurryManager.logEventWihParams(eventName, values);
    }

    public void EndTimedEvent(string eventName, params string[] values) {
        FlurryManager.endTimedEvent(eventName, values);
    }
}
