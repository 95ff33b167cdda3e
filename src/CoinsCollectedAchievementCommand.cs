/*
 * Awards coin-balance achievements from the player's current coins.
 */
using Command;

public class CoinsCollectedAchievementCommand : ICommand
{
	[IoC.Inject] public CoinsModel coinsModel { private get; set; }

	public void Execute()
	{
		int coins = coinsModel.playerCoins;
		
		// The checks are independent, so a balance of 12000 broadcasts both the 1000 and 10000
		// awards on every run.
		if (coins >= 1000) { Award(Achievements.CollectCoins1000); }
		if (coins >= 10000) { Award(Achievements.CollectCoins10000); }
		if (coins >= 100000) { Award(Achievements.CollectCoins100000); }
	}

	private void Award(string type)
	{
		Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT, type);
	}
}
