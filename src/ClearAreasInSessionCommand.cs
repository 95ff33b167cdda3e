/*
 * Mission-goal check that reads the areas completed in the current session, reports it for goal,
 * and broadcasts completion once it reaches amount.
 */
using Command;
using IoC;

public class ClearAreasInSessionCommand : ICommand, IMissionCommand {

	[Inject]
	public AreaModel areaModel { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	
	public void Execute () {
		var totalAmount =  areaModel.areasComplete;
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(totalAmount >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
