// Stand-in for the Flurry analytics plugin (FlurryManager): nothing is sent; each event is recorded here to be read.
using System.Collections.Generic;

public static class FlurryManager
{
	public class LoggedEvent
	{
		public string name;
		public string[] parameters;
	}

	public static readonly List<LoggedEvent> loggedEvents = new List<LoggedEvent>();

	public static void FlurryConnect(string key)
	{
	}

	public static void logEvent(string eventName)
	{
		logEvent(eventName, false);
	}

	/// <summary>
	/// isTimed is ignored: a timed event is recorded like any other, and endTimedEvent records
	/// nothing.
	/// </summary>
	public static void logEvent(string eventName, bool isTimed)
	{
		loggedEvents.Add(new LoggedEvent { name = eventName, parameters = new string[0] });
	}

	public static void logEventWihParams(string eventName, string[] parameters)
	{
		loggedEvents.Add(new LoggedEvent { name = eventName, parameters = parameters });
	}

	public static void logTimedEventWihParams(string eventName, string[] parameters)
	{
		logEventWihParams(eventName, parameters);
	}

	public static void endTimedEvent(string eventName, string[] parameters)
	{
	}
}
