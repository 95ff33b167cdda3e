/*
 * If any mission set is waiting as completed, rewards the player for the first one, shows the
 * level-up screen for it and removes it from the list; otherwise shows the game-over screen.
 */
using UnityEngine;
using Command;
using IoC;

public class LevelUpRewardCommand : ICommand {
	
	[Inject]
	public MissionModel missionModel { private get; set; }
	
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	
	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }
	
	public void Execute () {
		
		if(missionModel.GetCompletedMissions().Count > 0)
		{
			var missionSetComplete = missionModel.GetCompletedMissions()[0];
			
			RewardPlayer(missionSetComplete.reward);
			
			Messenger.Broadcast<MissionSetComplete>("LEVEL_UP_SCREEN", missionSetComplete);
			
			// Removal comes after the screen broadcast, and the next run then takes the following
			// completed set.
			missionModel.RemoveCompletedMissionSet(missionSetComplete);
		}
		else
		{
			Messenger.Broadcast("GAME_OVER_SCREEN");
		}
	}
	
	void RewardPlayer (MissionReward reward) {
		var rewardValue = missionModel.GetRewardValue(reward);
		// Only these two rewards change a balance; any other reward value passes through the
		// switch with no action.
		switch(reward)
		{
			case MissionReward.Coins250:
				coinsModel.IncreaseUserCoinAmount(rewardValue);
				break;
			
			case MissionReward.Ruby1:
				premiumCurrencyModel.IncreasePlayerPremiumCurrency(rewardValue);
				break;
		}
	}
}
