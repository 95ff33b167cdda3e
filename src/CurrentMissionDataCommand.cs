/*
 * Stores the progress score for one mission goal in the mission model and then broadcasts that
 * this goal's data has been set.
 */
using Command;
using IoC;

public class CurrentMissionDataCommand : ICommand {
	
	[Inject]
	public MissionModel model { private get; set; }
	
	public int goal { private get; set; }
	public int score { private get; set; }
	
	public void Execute () {
		model.SetCurrentMissionData(goal, score);
		Messenger.Broadcast("MISSION_GOAL_DATA_HAS_BEEN_SET", goal);
	}
}
