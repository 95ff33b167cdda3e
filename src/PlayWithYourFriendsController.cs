/*
 * When "POWERUP_SCREEN" is broadcast, runs DisplayPlayWithYourFriendsCommand.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayWithYourFriendsController : IInitialize {

  public PlayWithYourFriendsController () { }

  [Inject]
  public ICommandFactory commandFactory { private get; set; }

  public void OnInject() {
    BuildCommands();
  }

  private void BuildCommands () {
    ICommand displayScreen = commandFactory.Build<DisplayPlayWithYourFriendsCommand>();
    Messenger.AddListener("POWERUP_SCREEN", displayScreen.Execute);
  }
}
