/*
 * Submits the current score to the leaderboard service and broadcasts it whenever it at least
 * equals the best score.
 */
using UnityEngine;
using Command;
using IoC;

public class SetLeaderBoardsScoreCommand : ICommand {
	
	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	[Inject]
	public IAchievementLeaderboard achievementLeaderboard { private get; set; }
	
	public void Execute () {	
		// Using >= means a score equal to the best is still submitted.
		if(scoreModel.score >= scoreModel.bestScore) {
			achievementLeaderboard.SetLeaderboardScore(scoreModel.score);	
			Messenger.Broadcast<int>("ADD_LEADBOARD_SCORE", scoreModel.score);
		}
	}
}
