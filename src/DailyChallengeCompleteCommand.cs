/*
 * Grants the reward for a finished daily challenge, chosen by the count of consecutive
 * completions.
 */
using UnityEngine;
using Command;
using IoC;

public class DailyChallengeCompleteCommand : ICommand
{
    public DailyChallengeCompleteCommand ()
    {
    }

    [ Inject ]
    public DailyChallengeModel dailyChallengeModel { private get; set;}

    [ Inject ]
    public CoinsModel coinsModel { private get; set;}

    [ Inject ]
    public PowerUpSingleUseModel powerUpSingleUseModel { private get; set;}

    [ Inject ]
    public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set;}

    public void Execute ()
    {
        // A count of 1 gives one Cutlas, 3 gives one AreaSkip, and 4 or more gives the ultimate
        // mystery box. Any other count, such as 0 or 2, gets coins from GetReward instead.
        int amountInRow = dailyChallengeModel.consecutiveDailyChallengesComplete;
        if (amountInRow == 1) {
            powerUpSingleUseModel.IncreaseSingleUseAmount (PowerUpSingleUse.Cutlas, 1);
        } else if (amountInRow == 3) {
            powerUpSingleUseModel.IncreaseSingleUseAmount (PowerUpSingleUse.AreaSkip, 1);
        } else if (amountInRow >= 4) {
            ultimateMysteryBoxModel.ultimateMysteryBoxCollected = true;
        } else {
            int reward = dailyChallengeModel.GetReward (amountInRow);
            coinsModel.IncreaseUserCoinAmount (reward);
        }
    }
}
