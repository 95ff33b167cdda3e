/*
 * Hands the goal set at missionSetPosition to the factory; if the position is past the last set,
 * no goals are set.
 */
using Command;
using IoC;

public class SetCurrentMissionGoalsCommand : ICommand {
	
	[Inject]
	public MissionModel model { private get; set; }
	
	[Inject]
	public MissionGoalCommandFactory missionGoalCommandFactory { private get; set; }
	
	public void Execute () {
		SetCurrentMissionGoal();
	}
	
	void SetCurrentMissionGoal () {
		var missionGoalsCount = MissionData.GetMissionGoals().Count;
		
		// With 5 sets, positions 0–4 are used and position 5 sets nothing.
		if(model.missionSetPosition < missionGoalsCount) {
	
			var missionGoals = MissionData.GetMissionGoals()[model.missionSetPosition];
			missionGoalCommandFactory.SetCurrentMissionGoals(missionGoals);
		}
	}
}
