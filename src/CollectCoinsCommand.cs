/*
 * Mission-goal check that reads coins collected in the mission, reports the total for goal, and
 * broadcasts completion once it reaches amount.
 */
using Command;
using IoC;

public class CollectCoinsCommand : ICommand, IMissionCommand {
	
	[Inject]
	public CoinsModel coinModel { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	
	public void Execute () {
		var totalAmount = coinModel.playerCoinsInMission;
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(totalAmount >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
