/*
 * Mission-goal check that reads how many actors of actorType were destroyed in the current
 * session, reports that count for goal, and broadcasts completion once it reaches amount.
 */
using Command;
using IoC;

public class ActorTypeInSessionCommand : ICommand, IMissionCommand {
	
	[Inject]
	public ActorModel model { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	public ActorType actorType { private get; set; }
	
	public void Execute () {
		int totalAmount = model.GetActorTypeDestroyedCountInSession (actorType);
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(totalAmount >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}

}
