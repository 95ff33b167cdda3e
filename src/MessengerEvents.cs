/// <summary>
/// Messenger event names used by the upgrade screen panels.
/// Each value is the name the other side of the event uses.
/// </summary>
public static class MessengerEvents
{
	public const string MAKE_PAYMENT = "MAKE_PAYMENT";
	public const string MISSION_DATA_SET = "MISSION_DATA_SET";
	public const string MISSION_GOAL_COMPLETE = "MISSION_GOAL_COMPLETE";
	public const string MISSION_SKIP = "MISSION_SKIP";
}
