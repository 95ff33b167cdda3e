/*
 * Mission-goal check that reads coins collected in the current session, reports the total for
 * goal, and broadcasts completion once it reaches amount.
 */
using Command;
using IoC;

public class CollectCoinsInSessionCommand : ICommand, IMissionCommand {
	
	[Inject]
	public CoinsModel coinModel { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	
	public void Execute () {
		var totalAmount = coinModel.missionSessionCoins;
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(totalAmount >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
