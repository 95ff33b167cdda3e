/*
 * Wires two commands to messages when injected. SetDailyRewardCommand runs on "SCREENS_SET" and
 * RewardPlayerCommand on "DAILY_REWARD".
 */
using UnityEngine;
using IoC;
using Command;

public class DailyRewardController : IInitialize {

  public DailyRewardController () { }

  [Inject]
  public ICommandFactory commandFactory { private get; set; }

  public void OnInject() {
    BuildCommands();
  }

  private void BuildCommands () {
    ICommand setDailyReward = commandFactory.Build<SetDailyRewardCommand>();
    Messenger.AddListener("SCREENS_SET", setDailyReward.Execute);

    ICommand rewardPlayer = commandFactory.Build<RewardPlayerCommand>();
    Messenger.AddListener("DAILY_REWARD", rewardPlayer.Execute);
  }
}
