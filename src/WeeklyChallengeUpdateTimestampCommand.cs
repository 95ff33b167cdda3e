/*
 * Applies a time reply to the weekly challenge model and stores the milliseconds left. When the
 * reply's timestamp is more than the new-week gap past the stored one, it resets the collected
 * tokens and keeps the new timestamp. It then broadcasts that the time has returned.
 */
using Backend.Shared.Model;
using System;

public class WeeklyChallengeUpdateTimestampCommand : Command.ICommand
{
	[IoC.Inject]
	public WeeklyChallengeModel weeklyChallengeModel
	{
		private get;
		set;
	}

	public WeeklyChallengeTimeRemaining weeklyChallengeTimeRemaining
	{
		private get;
		set;
	}

	public void Execute()
	{
		this.weeklyChallengeModel.milSecondsRemaining = (int)this.weeklyChallengeTimeRemaining.milSecondsRemaining;
		string timestamp = this.weeklyChallengeTimeRemaining.timestamp;
		long num = Convert.ToInt64(timestamp);
		long num2 = Convert.ToInt64(this.weeklyChallengeModel.timestamp);
		// Example: stored 1000 and reply 5000 give 4000, which resets the tokens only if it
		// exceeds NEW_WEEK_TIME_DIFFERENCE.
		long num3 = num - num2;
		if (num3 > this.weeklyChallengeModel.NEW_WEEK_TIME_DIFFERENCE)
		{
			this.weeklyChallengeModel.weeklyChallengeTokenCollected = 0;
			this.weeklyChallengeModel.timestamp = timestamp;
		}
		Messenger.Broadcast("WEEKLY_CHALLENGE_REMAINING_TIME_RETURNED");
	}
}
