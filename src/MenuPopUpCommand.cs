/*
 * One frame after Execute, this broadcasts the character promotion on the second session since
 * update, or the cutlass promotion on the third. Any other session count shows nothing.
 */
using IoC;
using Command;
using Models;
using UnityEngine;
using System.Collections;


	public class MenuPopUpCommand : ICommand
	{
		[Inject]
		public GameStateModel gameStateModel
		{
			private get;
			set;
		}

		public void Execute()
		{
			Coroutiner.StartCoroutine(ShowAlert());
		}

		private IEnumerator ShowAlert()
		{
			yield return null;

			if(gameStateModel.gameSessionsSinceUpdate == 2)
			{
				Messenger.Broadcast("PLAYER_CHARACTER_PROMOTION_POP_UP");
			}
			else if(gameStateModel.gameSessionsSinceUpdate == 3)
			{
				Messenger.Broadcast("PLAYER_CUTLASS_PROMOTION_POP_UP");
			}
		}
	}
