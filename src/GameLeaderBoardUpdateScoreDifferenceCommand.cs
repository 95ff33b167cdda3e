/*
 * Unless the player is top of the board, stores how far the current score is behind the chased
 * entry, or asks for a new entry once that gap is gone.
 */
using Command;
using IoC;
using UnityEngine;

public class GameLeaderBoardUpdateScoreDifferenceCommand : ICommand {
	
	[Inject]
	public LeaderboardModel leaderboardModel { private get; set; }
	
	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	public void Execute () {
		if(leaderboardModel.leaderBoardData != null) {
			if (!leaderboardModel.topOfLeaderBoard) {
				var scoreDiff = leaderboardModel.playerWithNextHighestScore.score - scoreModel.score;
				// With 500 to chase and a score of 420, the difference is 80; at zero or below the
				// player has caught up, so the next higher entry is searched for.
				if (scoreDiff > 0) {
					leaderboardModel.playerScoreDifferenceWithNextHighestScore = scoreDiff;
					Messenger.Broadcast("GAME_LEADERBOARD_SCORE_DIFFERENCE");
				} else {
					Messenger.Broadcast("FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE");
				}
			}
		}
	}
}
