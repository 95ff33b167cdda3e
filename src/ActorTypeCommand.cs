/*
 * Mission-goal check that reads how many actors of actorType were destroyed in the mission,
 * reports that count for goal, and broadcasts completion whenever the count has reached amount.
 */
using Command;
using IoC;

public class ActorTypeCommand : ICommand, IMissionCommand {
	
	[Inject]
	public ActorModel model { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	public ActorType actorType { private get; set; }
	
	public void Execute () {
		int totalAmount = model.GetActorTypeDestroyedInMissionCount(actorType);
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(totalAmount >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
