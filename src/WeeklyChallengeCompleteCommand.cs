/// <summary>
/// Command that rewards a finished weekly challenge: it adds the model's completion reward to
/// premium currency, counts one more completed week and logs an analytics event.
/// </summary>
public class WeeklyChallengeCompleteCommand : Command.ICommand
{
	[IoC.Inject]
	public PremiumCurrencyModel premiumCurrencyModel
	{
		private get;
		set;
	}

	[IoC.Inject]
	public WeeklyChallengeModel weeklyChallengeModel
	{
		private get;
		set;
	}

	[IoC.Inject]
	public IAnalytics analytics
	{
		private get;
		set;
	}

	public void Execute()
	{
		this.premiumCurrencyModel.IncreasePlayerPremiumCurrency(this.weeklyChallengeModel.COMPLETE_REWARD_VALUE);
		this.weeklyChallengeModel.weeklyChallengeWeeksCompleted++;
		this.analytics.LogEvent("WEEKLY_CHALLENGE_COMPLETE");
	}
}
