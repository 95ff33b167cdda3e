/*
 * Shows the about-us screen when "ABOUT_US_SCREEN" is broadcast and hides it on "SETTINGS" or
 * "MENU_SCREEN". Its button handlers only broadcast messages for other listeners to act on.
 */
using UnityEngine;
using IoC;

public class AboutUsScreenPresentation : AbstractPresentation, IInitialize {

  public AboutUsScreenPresentation () { }

  public void OnInject() {
    Messenger.AddListener ("ABOUT_US_SCREEN", DisplayScreen);
    Messenger.AddListener ("SETTINGS", HideScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
  }

  protected override void SetScreen () {
    analyticsScreen = "ABOUT_US_SCREEN";
    screen = screenModel.aboutUsScreen;
  }

  public void VistWebsite () {
    Messenger.Broadcast ("VISIT_WEBSITE");
  }

  public void RateApp () {
    Messenger.Broadcast ("RATE_APP_IMMEDIATELY");
  }

  public void Feedback () {
    Messenger.Broadcast ("FEEDBACK");
  }

  public void Back () {
    // On the WP8 player, Back goes straight to the menu. Everywhere else it goes to settings.
    if (Application.platform == RuntimePlatform.WP8Player) {
      Messenger.Broadcast ("MENU_SCREEN");
    } else {
      Messenger.Broadcast ("SETTINGS");
    }
  }
}
