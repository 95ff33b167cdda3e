using UnityEngine;
using System.Collections.Generic;
using IoC;

/// <summary>
/// Login state, score list and rank details are in memory only. The previous-login flag is
/// persisted.
/// </summary>
public class LeaderboardModel {

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public bool loggedIn;
	public string userId;
	
    //Array containing players and their scores for the current leaderboard. If a nonpreviousLogIn occurs will just be a list of the player.
    public List<LeaderBoardData> leaderBoardData;
    //We want to store the player with the next highest score and the differnece between the two scores to display it in the ui.
    public LeaderBoardData playerWithNextHighestScore;
    public int playerScoreDifferenceWithNextHighestScore;

    //Easy to tell if the player is the overall high score
	public bool topOfLeaderBoard;
	
	public bool leaderboardPreviousLogin { 
		get { return permanentDataService.leaderboardPreviousLogin; } 
		set {
			// Only an actual change broadcasts and writes. The broadcast fires before the new
			// value is saved.
			if(value != permanentDataService.leaderboardPreviousLogin) {
				Messenger.Broadcast("PLAY_WITH_FRIENDS_SUCCESS");
				permanentDataService.leaderboardPreviousLogin = value;
			}
		}
	}

    public LeaderboardModel()
    {
	}

}
