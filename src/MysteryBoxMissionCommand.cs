/*
 * Mission-goal check that reads mystery boxes bought in the mission, reports the count for goal,
 * and broadcasts completion once it reaches amount.
 */
using Command;
using IoC;

public class MysteryBoxMissionCommand : ICommand, IMissionCommand {
	
	[Inject]
	public MysteryBoxModel model { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	
	public void Execute () {
		var totalAmount = model.mysteryBoxPurchasedInMission; 
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(model.mysteryBoxPurchasedInMission >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
