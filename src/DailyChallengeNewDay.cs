/*
 * On a new day the streak grows only if exactly one step has passed and the previous challenge
 * flag was cleared; otherwise it resets to 0. A fresh challenge then starts with its pieces
 * cleared.
 */
using UnityEngine;
using Command;
using IoC;

public class DailyChallengeNewDay : ICommand
{
    public DailyChallengeNewDay ()
    {
    }

    [ Inject ]
    public DailyChallengeModel model { private get; set;}

    public void Execute ()
    {
        if (model.daysSinceLastDailyChallenge == 1 && !model.dailyChallenge) {
            model.consecutiveDailyChallengesComplete++;
        } else {
            model.consecutiveDailyChallengesComplete = 0;
        }
        model.dailyChallenge = true;
        model.ResetMapPiecesCollected ();
    }
}
