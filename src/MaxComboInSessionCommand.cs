/*
 * Mission-goal check that reads max combos reached in the game session, reports it for goal, and
 * broadcasts completion once it reaches amount.
 */
using Command;
using IoC;

public class MaxComboInSessionCommand : ICommand, IMissionCommand {
	
	[Inject]
	public ComboModel model { private get; set; }

	public int amount {	private get; set;	}
	public int goal { private get; set; }
	
	public void Execute () {
		var totalAmount = model.totalAmountOfMaxCombosInGameSession;
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(model.totalAmountOfMaxCombosInGameSession >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
