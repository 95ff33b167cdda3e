/*
 * Mission-goal check that reads how many power-ups of powerUpType were collected in the mission,
 * reports that count for goal, and broadcasts completion once it reaches amount.
 */
using Command;
using IoC;

public class BuyMysteryBoxCommand : ICommand, IMissionCommand {
	
	[Inject]
	public PowerUpModel model { private get; set; }
	
	public int amount {	private get; set;	}
	public int goal { private get; set; }
	public InGamePowerUpType powerUpType { private get; set; }
	
	public void Execute () {
		int totalAmount = model.GetPowerUpCollectedInMission(powerUpType);
		Messenger.Broadcast<int,int>("MISSION_GOAL_DATA", goal, totalAmount);
		
		if(totalAmount >= amount) {
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
