/*
 * Shows the daily reward screen on "DAILY_REWARD". Collect broadcasts "MENU_SCREEN_ADVERT", which
 * both hides this screen and moves on to the menu.
 */
using UnityEngine;
using IoC;

public class DailyRewardScreenPresentation : AbstractPresentation, IInitialize {

  public DailyRewardScreenPresentation () { }

  public void OnInject() {
    Messenger.AddListener ("DAILY_REWARD", DisplayScreen);
    Messenger.AddListener ("MENU_SCREEN_ADVERT", HideScreen);
  }

  protected override void SetScreen () {
    analyticsScreen = "DAILY_REWARDS_SCREEN";
    screen = screenModel.dailyRewardScreen;
  }

  public void CollectButton () {
    Messenger.Broadcast("MENU_SCREEN_ADVERT");
  }
}
