/*
 * Spends one score-bonus single-use item, plays the start sound and turns on the score booster for
 * the current session.
 */
using IoC;
using Command;

public class PowerUpSingleUseScoreBonusCommand : ICommand 
{
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel{ private get; set; }

    [Inject]
    public ScoreModel scoreModel { private get; set; }

	public void Execute()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus);
		Messenger.Broadcast(MessengerIds.PLAY_AUDIO, AudioType.PowerUpStart);
		scoreModel.SetScoreBoosterForSession();
	}
}
