/*
 * After injection, subscribes the rate-app display command to GAME_OVER_SCREEN and the completion
 * command to NEVR_RATE_APP, so each event runs its command.
 */
using Command;
using IoC;

public class RateAppController : IInitialize
{
  [Inject]
  public ICommandFactory commandFactory {private get; set;}

  public RateAppController()
  {
  }

  public void OnInject()
  {
    BuildCommands();
  }

  private void BuildCommands()
  {
    ICommand displayRateAppCommand = commandFactory.Build<DisplayRateAppCommand>();
    Messenger.AddListener("GAME_OVER_SCREEN", displayRateAppCommand.Execute);

    ICommand rateAppCompleteCommand = commandFactory.Build<RateAppCompleteCommand>();
    Messenger.AddListener("NEVR_RATE_APP", rateAppCompleteCommand.Execute);
  }
}
