/// <summary>
/// Command for a collected weekly token: it plays a sound, counts the token and broadcasts
/// completion once the model reports all tokens collected.
/// </summary>
public class WeeklyChallengeTokenCollectedCommand : Command.ICommand
{
	[IoC.Inject]
	public WeeklyChallengeModel weeklyChallengeModel
	{
		private get;
		set;
	}

	public void Execute()
	{
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.DailyChallengePowerUp);
		this.weeklyChallengeModel.weeklyChallengeTokenCollected++;
		if (this.weeklyChallengeModel.CollectedAllTokens())
		{
			Messenger.Broadcast("WEEKLY_CHALLENGE_COMPLETE");
		}
	}
}
