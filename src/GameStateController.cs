/*
 * Sets the injected model's state to Finished when END_GAME is broadcast, writing to the model
 * directly without a command.
 */
using UnityEngine;
using Command;
using IoC;

public class GameStateController : IInitialize
{
	#region Required Components

	[Inject]
	public GameStateModel gameStateModel { private get; set; }
		
	public void OnInject()
	{
		Messenger.AddListener (MessageStrings.END_GAME, EndGame);
	}

	#endregion

	private void EndGame()
	{
		gameStateModel.state = GameState.Finished;
	}
}
