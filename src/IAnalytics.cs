/// <summary>
/// Logs named analytics events, plain or with string parameters, and starts or ends timed events.
/// </summary>
public interface IAnalytics
{
	void LogEvent(string eventName);

	void LogEventWihParams(string eventName, params string[] values);

	void LogTimedEventWihParams(string eventName, params string[] values);

	void EndTimedEvent(string eventName, params string[] values);
}
