/*
 * Presents the daily challenge screen from DailyChallengeModel data. The screen's view reads this
 * class through the INTERFACE methods. The view is told what to refresh by UpdateProperty calls
 * carrying the public property-name strings. A "DAILY_CHALLENGE_NEW_DAY" broadcast triggers a
 * deferred state refresh. A completed challenge (all 9 map pieces) also triggers a reward-sprite
 * update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IoC;

public class DailyChallengeScreenPresentation : AbstractPresentation, IInitialize {

  public DailyChallengeScreenPresentation () { }

  [Inject]
  public DailyChallengeModel dailyChallengeModel { private get; set; }

  public int mapPiecesCollected {
    get { return dailyChallengeModel.mapPiecesCollected; }
  }

  /// <summary>
  /// These strings are the property names passed to UpdateProperty, so listeners must match them
  /// exactly.
  /// </summary>
  public readonly string stateUpdatePropertyChanged = "stateUpdatePropertyChanged";
  public readonly string swordPropertyChange = "swordPropertyChange";
  public readonly string dayThreeCoinsPropertyChange = "dayThreeCoinsPropertyChange";
  public readonly string areaSkipPropertyChange = "areaSkipPropertyChange";
  public readonly string dayFiveCoinsPropertyChange = "dayFiveCoinsPropertyChange";

  public void OnInject() {
    Listeners();
  }

  private void Listeners () {
    Messenger.AddListener ("DAILY_CHALLENGE_SCREEN", DisplayScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
    Messenger.AddListener ("GET_COINS_SCREEN", HideScreen);

    // StateUpdate is an IEnumerator, so it is run through Coroutiner rather than called directly.
    Messenger.AddListener("DAILY_CHALLENGE_NEW_DAY", () => {
      Coroutiner.StartCoroutine(StateUpdate());
    });
  }

  protected override void SetScreen () {
    analyticsScreen = "DAILY_CHALLENGE_SCREEN";
    screen = screenModel.dailyChallengeScreen;
  }

  private string GetReadableTimeRemainingWithString () {
    return dailyChallengeModel.GetReadableTimeRemaining();
  }

  private IEnumerator StateUpdate () {
    // Delays the state notification until the end of the frame in which the new-day message
    // arrived.
    yield return new WaitForEndOfFrame();
    UpdateProperty (stateUpdatePropertyChanged);
  }

  private void DisplayNextDayRewardSprite () {
    // The next day's reward is picked by the next streak count. For example, 0 challenges
    // completed gives 1 and the sword property, while 3 or more completed gives 4+ and the
    // day-five coins property.
    int consecutive = dailyChallengeModel.consecutiveDailyChallengesComplete + 1;

    if (consecutive == 1) {
      UpdateProperty (swordPropertyChange);
    } else if (consecutive == 2) {
      UpdateProperty (dayThreeCoinsPropertyChange);
    } else if (consecutive == 3){
      UpdateProperty (areaSkipPropertyChange);
    } else {
      UpdateProperty (dayFiveCoinsPropertyChange);
    }
  }

//================================================================================================//
//                                         INTERFACE                                              //
//================================================================================================//

  public void CheckForNextChallenge () {
    Messenger.Broadcast ("DAILY_CHALLENGE_CHECK_TIME_REMAINING");
  }

  public string TimeLeft () {
    return GetReadableTimeRemainingWithString();
  }

  /// <summary>
  /// Returns the same string as TimeLeft.
  /// </summary>
  public string NextChallengeIn () {
    return GetReadableTimeRemainingWithString();
  }

  public string PiecesLeftToCollectText () {
    string text = Localization.instance.Get("dailyChallengeMoreToFind");
    // A map has 9 pieces, so 4 collected gives 5. The localized text must hold a {0} placeholder
    // for that count.
    int count = 9 - dailyChallengeModel.mapPiecesCollected;

    return string.Format(text, count);
  }

  public string NextDailyRewardAmountLabel () {
    int days = dailyChallengeModel.consecutiveDailyChallengesComplete;

    // Once all 9 pieces are found, today's reward is earned and the label moves on. For example, a
    // streak of 2 with 9 pieces shows GetRewardString(3).
    if (mapPiecesCollected == 9) {
      days++;
    }

    return dailyChallengeModel.GetRewardString(days);
  }

  /// <summary>
  /// Besides answering, this raises the next-day reward property whenever the challenge is
  /// complete.
  /// </summary>
  public bool CompeletedDailyChallenge () {
    bool test = mapPiecesCollected == 9;

    if (test) {
      DisplayNextDayRewardSprite();
    }

    return test;
  }

  public int TodayRewardAmount () {
    int day = dailyChallengeModel.consecutiveDailyChallengesComplete;
    return dailyChallengeModel.GetReward(day);
  }

  public int NextDayRewardAmount () {
    int day = dailyChallengeModel.consecutiveDailyChallengesComplete + 1;
    return dailyChallengeModel.GetReward(day);
  }

  public void BackButton () {
    Messenger.Broadcast ("MENU_SCREEN");
  }
}
