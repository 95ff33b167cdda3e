/*
 * Flags mission data as startup-added, stores missionGoalsList in MissionData, and broadcasts that
 * mission data is set.
 */
using Command;
using IoC;
using System.Collections.Generic;

public class SetMissionDataCommand : ICommand {
	
	[Inject]
	public MissionModel missionModel { private get; set; }
	
	/// <summary>
	/// Must be assigned before Execute, since it is stored unchecked.
	/// </summary>
	public List<MissionGoals> missionGoalsList;
	
	public void Execute () {
		missionModel.missionDataChange = MissionDataChange.START_UP_ADD_DATA;
		MissionData.SetMissionData(missionGoalsList);
		Messenger.Broadcast("MISSION_DATA_SET");
	}
}
