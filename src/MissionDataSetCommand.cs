/*
 * Serializable set of three mission goals plus a reward, and a static holder for the list of these
 * sets shared by the mission commands.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MissionGoals {
	
	public MissionGoal firstGoal;
	public MissionGoal secondGoal;
	public MissionGoal thridGoal;
	public MissionReward missionReward;
}

public static class MissionData {

	
	/// <summary>
	/// Stays null until SetMissionData runs; the getter hands back this same list reference.
	/// </summary>
	static List<MissionGoals> missionGoals = null;
	
	public static void SetMissionData (List<MissionGoals> missionGoalsData) {
		missionGoals = missionGoalsData;
	}
	
	public static List<MissionGoals> GetMissionGoals () {
		return missionGoals;
	}
}
