using System.Collections.Generic;
using IoC;

/// <summary>
/// Loads the friends' leaderboard through GameFacebook: GET_LEADERBOARD answers with LEADERBOARD_LOADED once the
/// rows are in the leaderboard model, or DATA_NOT_LOADED. Game-over scores are saved and posted to the wall through it.
/// </summary>
public class FacebookLeaderBoardService : IInitialize, ILeaderBoardService
{
	[Inject]
	public LeaderboardModel leaderboardModel { private get; set; }

	private GameFacebook gameFacebook;

	public void OnInject()
	{
		gameFacebook = new GameFacebook();
		gameFacebook.leadBoardLoaded += LeaderBoardLoaded;
		gameFacebook.dataNotLoaded += DataNotLoaded;
		gameFacebook.loginSuccess += LoginSuccess;
		gameFacebook.Init();

		Messenger.AddListener<bool>("GET_LEADERBOARD", GetLeaderBoard);
		Messenger.AddListener("LEADERBOARD_LOGIN", Login);
		Messenger.AddListener<int>(LeaderBoardMessage.ADD_LEADBOARD_SCORE, gameFacebook.SaveScore);
		Messenger.AddListener<int>(LeaderBoardMessage.POST_SCORE_TO_FACEBOOK_WALL, gameFacebook.PostScoreToWall);
		Messenger.AddListener("SCENE_CHANGE", gameFacebook.CleanUp);
	}

	private void GetLeaderBoard(bool forceLogin)
	{
		gameFacebook.GetLeaderBoard(forceLogin);
	}

	private void Login()
	{
		gameFacebook.GetLeaderBoard(true);
	}

	private void LoginSuccess()
	{
		leaderboardModel.loggedIn = true;
		leaderboardModel.leaderboardPreviousLogin = true;
	}

	private void LeaderBoardLoaded(List<LeaderBoardData> leaderBoardData)
	{
		leaderboardModel.leaderBoardData = leaderBoardData;
		leaderboardModel.userId = gameFacebook.currentId;
		Messenger.Broadcast("LEADERBOARD_LOADED");
	}

	private void DataNotLoaded()
	{
		Messenger.Broadcast("DATA_NOT_LOADED");
	}
}
