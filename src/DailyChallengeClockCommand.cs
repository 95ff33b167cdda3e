/*
 * Advances the stored challenge clock by whole 86400-unit steps once at least one step has passed,
 * records the step count and broadcasts DAILY_CHALLENGE_NEW_DAY. The notification is rescheduled
 * in every case.
 */
using UnityEngine;
using Command;
using IoC;
using System;

public class DailyChallengeClockCommand : ICommand
{
    public DailyChallengeClockCommand ()
    {
    }

    [ Inject ]
    public DailyChallengeModel dailyChallengeModel { private get; set;}

    [ Inject ]
    public IPushNotification notification { private get; set;}

    public void Execute ()
    {
        int currentTime = dailyChallengeModel.CurrentTime ();
        int difference = currentTime - dailyChallengeModel.dailyChallengeClock;
        if (difference >= 86400) {
            // Integer division drops the remainder. A difference of 200000 gives 2, so the clock
            // moves forward 172800 and the leftover 27200 carries over.
            double dayDiff = difference / 86400;
            int conversion = (int)Math.Floor (dayDiff);
            dailyChallengeModel.daysSinceLastDailyChallenge = conversion;
            dailyChallengeModel.dailyChallengeClock += (conversion * 86400);
            Messenger.Broadcast ("DAILY_CHALLENGE_NEW_DAY");
        }
        notification.SetDailyChallengeNotification ();
    }
}
