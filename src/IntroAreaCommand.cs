/*
 * Starts the game-start animation and the countdown. Two seconds later a coroutine broadcasts
 * FINISH_INTRO_AREA.
 */
using UnityEngine;
using System.Collections;

public class IntroAreaCommand : Command.ICommand
{
	public void Execute(){
		Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameStart);
		Messenger.Broadcast("START_GAME_COUNTDOWN");
		Coroutiner.StartCoroutine(CompleteArea());
	}

	private IEnumerator CompleteArea()
	{
		yield return new WaitForSeconds(2.0f);
		Messenger.Broadcast("FINISH_INTRO_AREA");
	}
}
