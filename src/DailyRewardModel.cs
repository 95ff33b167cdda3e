/*
 * Decides daily-reward eligibility from the stored last-login time, held in seconds since 1970
 * through the permanent data service. Rewards open after 18 hours, and a login within 18 to 48
 * hours counts as consecutive.
 */
using System;
using UnityEngine;
using IoC;

public class DailyRewardModel {

  public readonly int dailyRewardMin = 18;
  public readonly int dailyRewardMax = 48;

  public DailyRewardModel () { }

  [Inject]
  public IPermanentDataService permanentDataService { private get; set; }

  public int lastLoggedIn {
    get { return permanentDataService.lastLoggedIn; }
    set { permanentDataService.lastLoggedIn = value; }
  }

  public int consecutiveLogins {
    get { return permanentDataService.consecutiveLogins; }
    set { permanentDataService.consecutiveLogins = value; }
  }

  public bool DisplayDailyReward () {
    // A stored time of 0 means no login was ever recorded, so no reward is shown then.
    bool display = HoursSinceLastLoggedIn() >= dailyRewardMin && lastLoggedIn != 0;
    return display;
  }

  public bool ConsecutiveLogin () {
    bool consecutive = HoursSinceLastLoggedIn() >= dailyRewardMin &&
      HoursSinceLastLoggedIn() <= dailyRewardMax;
    return consecutive;
  }

  public void DailyRewardReceived () {
    lastLoggedIn = CurrentTime();
  }

  public int HoursSinceLastLoggedIn () {
    int now = CurrentTime();
    int diff = now - lastLoggedIn;
    // Integer division truncates. For example, 7199 seconds gives 119 minutes, which gives 1 hour.
    int minutes = diff / 60;
    int hours = minutes / 60;

    return hours;
  }

  public int CurrentTime () {
    // Measures from 1970 using local DateTime.Now, and truncates the seconds to int.
    return (int) DateTime.Now.Subtract(new DateTime( 1970, 1, 1 )).TotalSeconds;
  }
  
  public int GetRewardValue (int value) {
    switch (value) {
      case 0:
        return 100;
      case 1:
        return 250;
      case 2:
        return 500;
      case 3:
        return 750;
      case 4:
        return 1000;
      default:
        // Streak values above 4 stay at 1000; negative values give 0.
        return value > 4 ? 1000 : 0;
    }
  }
}
