// Stand-in for the Flurry analytics plugin (FlurryManager): nothing is sent; each event is recorded here to be read.
using System.Collections.Generic;

public static class FlurryManager
{
	public class LoggedEvent
	{
		public string name;
		public string[] parameters;
		public bool timed;
	}

	public static string apiKey;
	public static readonly List<LoggedEvent> loggedEvents = new List<LoggedEvent>();
	public static readonly List<string> endedTimedEvents = new List<string>();

	public static void FlurryConnect(string key)
	{
		apiKey = key;
	}

	public static void logEvent(string eventName)
	{
		logEvent(eventName, false);
	}

	public static void logEvent(string eventName, bool isTimed)
	{
		loggedEvents.Add(new LoggedEvent { name = eventName, parameters = new string[0], timed = isTimed });
	}

	public static void logEventWihParams(string eventName, string[] parameters)
	{
		loggedEvents.Add(new LoggedEvent { name = eventName, parameters = parameters, timed = false });
	}

	public static void logTimedEventWihParams(string eventName, string[] parameters)
	{
		loggedEvents.Add(new LoggedEvent { name = eventName, parameters = parameters, timed = true });
	}

	public static void endTimedEvent(string eventName, string[] parameters)
	{
		endedTimedEvents.Add(eventName);
	}
}
