/*
 * Runs the level-up reward command each time CHECK_LEVEL_UP_REWARD is broadcast. The command is
 * built once in OnInject.
 */
using UnityEngine;
using Command;
using IoC;

public class LevelUpController : IInitialize
{
	#region Required Components

	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject()
	{
		ICommand levelUpRewardCommand = commandFactory.Build<LevelUpRewardCommand> ();
		Messenger.AddListener (MessageStrings.CHECK_LEVEL_UP_REWARD, levelUpRewardCommand.Execute);
	}

	#endregion


}
