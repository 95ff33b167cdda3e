/*
 * Runs the difficulty-increase command each time a siege area is reported complete. The command is
 * built once when OnInject runs.
 */
using UnityEngine;
using Command;
using IoC;

public class DifficultyController : IInitialize
{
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
		ICommand siegeAreaCompleteCommand = commandFactory.Build<IncreaseDifficultyCommand> ();
		Messenger.AddListener (MessageStrings.SIEGE_AREA_COMPLETE, siegeAreaCompleteCommand.Execute);
	}
}
