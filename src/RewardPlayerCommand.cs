/*
 * Pays the daily reward in coins, sized by the current consecutive login count, then tells the
 * daily reward model the reward was received.
 */
using UnityEngine;
using Command;
using IoC;

public class RewardPlayerCommand : ICommand
{
    public RewardPlayerCommand ()
    {
    }

    [ Inject ]
    public DailyRewardModel dailyRewardModel { private get; set;}

    [ Inject ]
    public CoinsModel coinModel { private get; set;}

    public void Execute ()
    {
        int value = dailyRewardModel.GetRewardValue (dailyRewardModel.consecutiveLogins);
        coinModel.IncreaseUserCoinAmount (value);
        dailyRewardModel.DailyRewardReceived ();
    }
}
