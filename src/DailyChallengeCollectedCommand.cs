/*
 * Counts one more collected map piece and plays a sound. When the model reports all pieces
 * collected, it broadcasts both the all-pieces event and DAILY_CHALLENGE.
 */
using UnityEngine;
using Command;
using IoC;

public class DailyChallengeCollectedCommand : ICommand
{
    public DailyChallengeCollectedCommand ()
    {
    }

    [ Inject ]
    public DailyChallengeModel model { private get; set;}

    public void Execute ()
    {
        model.mapPiecesCollected++;
        Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.DailyChallengePowerUp);
        if (model.CollectedAllDailyPieces ()) {
            Messenger.Broadcast ("DAILY_CHALLEGE_ALL_PIECES_COLLECTED");
            Messenger.Broadcast ("DAILY_CHALLENGE");
        }
    }
}
