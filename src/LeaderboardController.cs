/*
 * Connects leaderboard messages to commands built once from the factory. Login runs when screens
 * are set, score submission runs on the game-over screen, and one command chooses which player to
 * show. Score updates go through a handler that drops the score and reruns the difference command.
 */
using UnityEngine;
using Command;
using IoC;

public class LeaderboardController : IInitialize
{
	private ICommand gameLeaderBoardUpdateScoreDifferenceCommand;
	
	#region Required Components
	
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject ()
	{
		BuildCommands ();
	}
	
	#endregion

	private void BuildCommands ()
	{
		ICommand loginCommand = commandFactory.Build<LoginToLeaderBoardCommand> ();
		Messenger.AddListener (MessageStrings.SCREENS_SET, loginCommand.Execute);

		ICommand gameLeaderBoardSetScoreCommand = commandFactory.Build<SetLeaderBoardsScoreCommand> ();
		Messenger.AddListener (MessageStrings.GAME_OVER_SCREEN, gameLeaderBoardSetScoreCommand.Execute);

		ICommand gameLeaderBoardPlayerToDisplayCommand = commandFactory.Build<GameLeaderBoardPlayerToDisplayCommand> ();
		Messenger.AddListener (MessageStrings.LEADERBOARD_LOADED, gameLeaderBoardPlayerToDisplayCommand.Execute);
		// The same command runs when the leaderboard loads and when the next-highest player is
		// requested explicitly.
		Messenger.AddListener (MessageStrings.FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE, gameLeaderBoardPlayerToDisplayCommand.Execute);
		gameLeaderBoardUpdateScoreDifferenceCommand = commandFactory.Build<GameLeaderBoardUpdateScoreDifferenceCommand> ();
		Messenger.AddListener<int> (MessageStrings.SCORE_UPDATE, GameLeaderBoardUpdateScoreDifference);
	}

	private void GameLeaderBoardUpdateScoreDifference (int score)
	{
		// The score argument is unused, and the command runs without it.
		gameLeaderBoardUpdateScoreDifferenceCommand.Execute ();
	}
}
