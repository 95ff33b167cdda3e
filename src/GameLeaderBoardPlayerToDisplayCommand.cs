/*
 * Finds the leaderboard entry the player should chase next and stores it, or marks the player as
 * top of the board and hides the in-game board.
 */
using Command;
using IoC;
using UnityEngine;

public class GameLeaderBoardPlayerToDisplayCommand : ICommand {
	
	[Inject]
	public LeaderboardModel leaderboardModel { private get; set; }
	
	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	public void Execute () {
		if(leaderboardModel.leaderBoardData != null) {
			int currentPlayerPosition = 0;
			
			// Stops at the player's index; if the player is not listed, the index ends at Count
			// and the search starts from the last entry.
			for(currentPlayerPosition = 0; currentPlayerPosition < leaderboardModel.leaderBoardData.Count; currentPlayerPosition++) {
				var userData = leaderboardModel.leaderBoardData[currentPlayerPosition];
				
				if(userData.id == leaderboardModel.userId) {
					break;
				}
			}
			
			// Index 0 means the player is first, so there is nobody above.
			if(currentPlayerPosition != 0) {
				int previousPosition = currentPlayerPosition - 1;
				var position = PlayerWithHightScorePosition(previousPosition);
				
				if(position == -1) {
					TopOfLeaderBoard();
				} else {
					leaderboardModel.playerWithNextHighestScore = leaderboardModel.leaderBoardData[position];
					Messenger.Broadcast("PLAYER_WITH_NEXT_HIGHEST_SCORE");
				}
			} else {
				TopOfLeaderBoard();
			}	
		}
	}
	
	void TopOfLeaderBoard () {
		leaderboardModel.topOfLeaderBoard = true;
		Messenger.Broadcast("HIDE_GAME_LEADERBOARD");
	}
	
	/// <summary>
	/// Walks upward while an entry's score is below the current score and returns the first index
	/// scoring at least as much, or -1 past the top. With scores 500, 300, 200, the player at index
	/// 2 and a score of 350, index 1 (300) is skipped and index 0 (500) is returned.
	/// </summary>
	int PlayerWithHightScorePosition (int currentPosition) {
		if(currentPosition >= 0) {
			var userData = leaderboardModel.leaderBoardData[currentPosition];
			
			if (userData.score < scoreModel.score) {
				int previousPosition = currentPosition - 1;
				return PlayerWithHightScorePosition(previousPosition);
			}
		
			return currentPosition;
		}
		
		return -1;
	}
}
