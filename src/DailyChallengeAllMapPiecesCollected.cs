/*
 * Clears the daily challenge flag, which DailyChallengeNewDay reads when deciding whether the
 * streak continues.
 */
using UnityEngine;
using Command;
using IoC;

public class DailyChallengeAllMapPiecesCollected : ICommand
{
    public DailyChallengeAllMapPiecesCollected ()
    {
    }

    [ Inject ]
    public DailyChallengeModel model { private get; set;}

    public void Execute ()
    {
        model.dailyChallenge = false;
    }
}
