/*
 * Feeds the in-game leaderboard view. On injection it subscribes to three messages and then
 * broadcasts "GET_LEADERBOARD" with false. Each reply copies one value from the leaderboard model,
 * either the next-higher player or the score gap to them, and raises its property change. The hide
 * message only raises leaderBoardHide.
 */
using UnityEngine;

public class GameLeaderBoardScreenPresentation : AbstractPresentation, IoC.IInitialize {
	public readonly string playerWithHigherScoreChanged = "playerWithHigherScoreChanged";
	public readonly string playerScoreChanged = "playerScoreChanged";
	public readonly string leaderBoardHide = "leaderBoardHide";
	
	[IoC.Inject]
    public LeaderboardModel leaderboardModel { private get; set; }
	[IoC.Inject]
	public ScoreModel scoreModel { private get; set; }
	
	public GameObject leaderBoardHolder { private get; set; }

	public LeaderBoardData playerWithHigherScore { get; private set; }
	public int playerScore { get; private set; }
	
	public void OnInject() {
		Messenger.AddListener("GAME_LEADERBOARD_SCORE_DIFFERENCE", ScoreDifference);
		Messenger.AddListener("PLAYER_WITH_NEXT_HIGHEST_SCORE", CreateLeaderBoardActor);
		Messenger.AddListener("HIDE_GAME_LEADERBOARD", HideGameLeaderBoard);
		// The listeners are added before this request, so replies broadcast during the call are
		// still received.
		Messenger.Broadcast("GET_LEADERBOARD", false);
	}

	void CreateLeaderBoardActor() {
		playerWithHigherScore = leaderboardModel.playerWithNextHighestScore;
        UpdateProperty(playerWithHigherScoreChanged);
	}
	
	void ScoreDifference () {
		playerScore = leaderboardModel.playerScoreDifferenceWithNextHighestScore;
		UpdateProperty(playerScoreChanged);
    }

    void HideGameLeaderBoard() {
		UpdateProperty(leaderBoardHide);
    }  
}
