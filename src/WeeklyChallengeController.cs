/*
 * Wires weekly challenge messages to commands after injection. The remaining-time command is
 * subscribed and also run once immediately. The timestamp command is kept in a field because its
 * event carries a WeeklyChallengeTimeRemaining that must be copied onto the command before each
 * Execute. The token-collected and complete commands are subscribed directly.
 */
using Command;
using IoC;
using UnityEngine;
using Backend.Shared.Model;

public class WeeklyChallengeController : IInitialize
{
  /// <summary>
  /// A single shared instance is used for every timestamp event, so each payload overwrites the
  /// previous one.
  /// </summary>
  private WeeklyChallengeUpdateTimestampCommand weeklyChallengeUpdateTimestampCommand;

  [Inject]
  public ICommandFactory commandFactory {private get; set;}

  public WeeklyChallengeController()
  {
  }

  public void OnInject()
  {
    BuildCommands();
  }

  private void BuildCommands()
  {
    ICommand weeklyChallengeRemainingTimeCommand = commandFactory.Build<WeeklyChallengeRemainingTimeCommand>();
    Messenger.AddListener("WEEKLY_CHALLENGE_GET_TIME_REMAINING", weeklyChallengeRemainingTimeCommand.Execute);
    // Running it now computes the remaining time at startup, not only when the event is first
    // broadcast.
    weeklyChallengeRemainingTimeCommand.Execute();

    weeklyChallengeUpdateTimestampCommand = commandFactory.Build<WeeklyChallengeUpdateTimestampCommand>();
    Messenger.AddListener<WeeklyChallengeTimeRemaining>("WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP", UpdateTimeStamp);

    ICommand weeklyChallengeTokenCollectedCommand = commandFactory.Build<WeeklyChallengeTokenCollectedCommand>();
    Messenger.AddListener("WEEKLY_CHALLENGE_TOKEN_COLLECTED", weeklyChallengeTokenCollectedCommand.Execute);

    ICommand weeklyChallengeCompleteCommand = commandFactory.Build<WeeklyChallengeCompleteCommand>();
    Messenger.AddListener("WEEKLY_CHALLENGE_COMPLETE", weeklyChallengeCompleteCommand.Execute);
  }

  /// <summary>
  /// The payload is assigned before Execute so the command runs with this event's time remaining.
  /// </summary>
  private void UpdateTimeStamp(WeeklyChallengeTimeRemaining timeRemaining){
    weeklyChallengeUpdateTimestampCommand.weeklyChallengeTimeRemaining = timeRemaining;
    weeklyChallengeUpdateTimestampCommand.Execute();
  }
}
