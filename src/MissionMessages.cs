/*
 * Defines string identifiers for mission messages, pairing requests such as adding data or
 * checking goal progress with notices that data was set or a goal or mission completed.
 */
using UnityEngine;

public class MissionMessages 
{
	public const string ADD_MISSION_DATA = "ADD_MISSION_DATA";
	public const string MISSION_DATA_SET = "MISSION_DATA_SET";
	public const string CHECK_MISSION_GOAL_PROGRESS = "CHECK_MISSION_GOAL_PROGRESS";
	public const string MISSION_GOAL_COMPLETE = "MISSION_GOAL_COMPLETE";
	public const string MISSION_COMPLETE = "MISSION_COMPLETE";
	public const string MISSION_GOAL_DATA = "MISSION_GOAL_DATA";
	public const string MISSION_GOAL_DATA_HAS_BEEN_SET = "MISSION_GOAL_DATA_HAS_BEEN_SET"; 
}
