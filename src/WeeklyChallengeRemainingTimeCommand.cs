/// <summary>
/// Command that asks the backend for the weekly challenge's remaining time.
/// </summary>
public class WeeklyChallengeRemainingTimeCommand : Command.ICommand
{
	[IoC.Inject]
	public Backend.IBackend backend
	{
		private get;
		set;
	}

	public void Execute()
	{
		this.backend.WeeklyChallengeGetRemainingTime();
	}
}
