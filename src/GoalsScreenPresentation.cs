/*
 * Shows the goals screen whenever the menu is shown, with or without advert. It hides it when any
 * of the listed sub-screens opens. A new menu sub-screen must be added to this list for goals to
 * hide under it.
 */
using UnityEngine;
using IoC;

public class GoalsScreenPresentation : AbstractPresentation, IInitialize {

  public GoalsScreenPresentation () { }

  public void OnInject() {
    Messenger.AddListener("MENU_SCREEN", DisplayScreen);
    Messenger.AddListener("MENU_SCREEN_ADVERT", DisplayScreen);
    Messenger.AddListener("GET_COINS_SCREEN", HideScreen);
    Messenger.AddListener("GET_FREE_COINS_SCREEN", HideScreen);
    Messenger.AddListener("UPGRADES_SCREEN", HideScreen);
    Messenger.AddListener("CHARACTER_SELECT_SCREEN", HideScreen);
    Messenger.AddListener("CUTLASS_SELECT_SCREEN", HideScreen);
    Messenger.AddListener("DAILY_CHALLENGE_SCREEN", HideScreen);
    Messenger.AddListener("TREASURE_SCREEN", HideScreen);
    Messenger.AddListener("LEADER_BOARD_SCREEN", HideScreen);
    Messenger.AddListener("SETTINGS", HideScreen);
    Messenger.AddListener("ABOUT_US_SCREEN", HideScreen);
  }

  protected override void SetScreen () {
    analyticsScreen = "GOALS_SCREEN";
    screen = screenModel.goalsScreen;
  }
}
