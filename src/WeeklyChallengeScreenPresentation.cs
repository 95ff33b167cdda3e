/*
 * Presents the weekly challenge screen. Its view reads remaining time, token progress and rewards
 * from WeeklyChallengeModel through the INTERFACE methods. Remaining time is shown as a day count,
 * or as hours, minutes and seconds in the last day. A localized no-connection title is shown when
 * the model has no backend data.
 */
using System;
using UnityEngine;
using IoC;

public class WeeklyChallengeScreenPresentation : AbstractPresentation, IInitialize {

  public WeeklyChallengeScreenPresentation () { }

  [Inject]
  public WeeklyChallengeModel weeklyChallengeModel { private get; set; }

  public void OnInject() {
    Messenger.AddListener ("WEEKLY_CHALLENGE_SCREEN", DisplayScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
    Messenger.AddListener ("MENU_SCREEN_ADVERT", HideScreen);
  }

  protected override void SetScreen () {
    analyticsScreen = "WEEKLY_CHALLENGE_SCREEN";
    screen = screenModel.weeklyChallengeScreen;
  }

//================================================================================================//
//                                         INTERFACE                                              //
//================================================================================================//

  public string GetReadableTimeRemaining () {
    if(weeklyChallengeModel.GotDataFromBackend()) {
      // Converts milliseconds to whole seconds, so 90500 becomes 90.
      int miliSeconds = (weeklyChallengeModel.milSecondsRemaining)/1000;
      TimeSpan t = new TimeSpan(0,0,miliSeconds);

      // Partial days round up and the count is capped at 7. For example, 2 days 3 hours shows 3,
      // and 8 days shows 7.
      if( t.Days > 0) {
        int days = t.Days+1;
        if(days > 7) {
          days = 7;
        }
        string daysFormat = Localization.instance.Get("weeklyChallengeDays");
        string timeString = string.Format(daysFormat, days);
        return timeString;
      }

      // Under one day shows zero-padded fields, so 3723 seconds gives "01 : 02 : 03".
      string HourMinSecFormat = string.Format("{0:00} : {1:00} : {2:00}", t.Hours, t.Minutes, t.Seconds);
      return HourMinSecFormat;
    } else {
      return Localization.instance.Get("noConnectionTitle");
    }
  }

  public string GetRemainingTokens () {
    // Shows collected over the maximum, for example "3 / 5" when 3 tokens are collected and
    // MAX_TOKENS is 5.
    string remaining = "{0} / {1}";
    return string.Format(remaining, weeklyChallengeModel.weeklyChallengeTokenCollected, weeklyChallengeModel.MAX_TOKENS);
  }

  public int GetRewardAmount () {
    return weeklyChallengeModel.COMPLETE_REWARD_VALUE;
  }

  public int GetWeeksCompleted () {
    return weeklyChallengeModel.weeklyChallengeWeeksCompleted;
  }

  public string GetTokenName () {
    string catchText = Localization.instance.Get ("weeklyChallengeCatch");
    return string.Format(catchText, weeklyChallengeModel.GetTokenName());
  }

  public string GetNextChallenge () {
    string nextIn = Localization.instance.Get("weeklyChallengeNextChallengeIn");
    // Inherits the no-connection fallback, so without backend data the localized no-connection
    // title is inserted into the sentence.
    return string.Format(nextIn, GetReadableTimeRemaining());
  }

  public bool GetComplete () {
    return weeklyChallengeModel.CollectedAllTokens();
  }

  public int GetMaxTokens () {
    return weeklyChallengeModel.MAX_TOKENS;
  }

  public int GetCollectedTokens () {
    return weeklyChallengeModel.weeklyChallengeTokenCollected;
  }

  public void BackButton () {
    Messenger.Broadcast("MENU_SCREEN");
  }
}
