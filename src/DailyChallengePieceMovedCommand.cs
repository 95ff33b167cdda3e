/*
 * Stores a moved challenge piece in the model slot given by its count, then checks whether every
 * in-use piece sits at its target grid position. When all of them do, it broadcasts the tile
 * move-down, waits one second and broadcasts completion.
 */
using UnityEngine;
using Command;
using IoC;
using System.Collections;
using System.Collections.Generic;

public class DailyChallengePieceMovedCommand : ICommand
{
    public DailyChallengePiece dailyChallengePiece;

    public DailyChallengePieceMovedCommand ()
    {
    }
	
    [ Inject ]
    public DailyChallengeModel dailyChallengeModel { private get; set;}
	
    public void Execute ()
    {
        int count = dailyChallengePiece.count;
        // The piece's count is its index both here and in the list of complete positions.
        dailyChallengeModel.dailyChallengePieces [ count ] = dailyChallengePiece;
	
        bool isComplete = CheckIfChallengeIsComplete ();
        if (isComplete) {
            ChallengeComplete ();
        }

    }

    private bool CheckIfChallengeIsComplete ()
    {
        List<Vector2> completePositions = dailyChallengeModel.GetCompletePositions ();
        for (int i = 0; i < dailyChallengeModel.dailyChallengePieces.Count; i++) {
            DailyChallengePiece piece = dailyChallengeModel.dailyChallengePieces [ i ];
            // Pieces not in use are skipped, so a board with no pieces in use counts as complete.
            if (piece.inUse && piece.gridPosition != completePositions [ piece.count ]) {
                return false;
            }
        }
        return true;
    }

    private void ChallengeComplete ()
    {
        Coroutiner.StartCoroutine (EndDelay ());
    }

    private IEnumerator EndDelay ()
    {
        Messenger.Broadcast ("DAILY_CHALLENGE_MOVE_TILES_DOWN");
	
        yield return new WaitForSeconds (1.0f);
        Messenger.Broadcast ("DAILY_CHALLENGE_COMPLETE");
    }
}
