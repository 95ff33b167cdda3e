using Command;
using IoC;

/// <summary>
/// Counts max combos reached across the mission against amount.
/// </summary>
public class MaxComboCommand : ICommand, IMissionCommand {
	
	[Inject]
	public ComboModel model { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	
	public void Execute () {
		var totalAmount = model.totalAmountOfMaxCombosInMission;
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(totalAmount >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
