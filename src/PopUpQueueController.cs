/*
 * Feeds pop-ups into a queue and displays them. DISPLAY_POP_UP data goes to the stored add
 * command, and POP_UP_ADDED_TO_QUEUE triggers the display-next command. Game-over and menu pop-up
 * messages each run their own command.
 */
using UnityEngine;
using Command;
using IoC;

public class PopUpQueueController : IInitialize
{
	private AddPopupToQueueCommand addPopupToQueueCommand;
	#region Required Components
	
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject ()
	{
		BuildCommands ();
	}	
	
	#endregion

	private void BuildCommands()
	{
		addPopupToQueueCommand = commandFactory.Build<AddPopupToQueueCommand> ();
		Messenger.AddListener<PopUpData> (MessageStrings.DISPLAY_POP_UP, AddPopUpToQueue);

		ICommand displayNextPopupCommand = commandFactory.Build<DisplayNextPopUpCommand> ();
		Messenger.AddListener (MessageStrings.POP_UP_ADDED_TO_QUEUE, displayNextPopupCommand.Execute);

		ICommand gameOverPopUpCommand = commandFactory.Build<GameOverPopUpCommand> ();
		Messenger.AddListener (MessageStrings.GAME_OVER_POP_UP, gameOverPopUpCommand.Execute);

		ICommand menuOverPopUpCommand = commandFactory.Build<MenuPopUpCommand> ();
		Messenger.AddListener (MessageStrings.MENU_POP_UP, menuOverPopUpCommand.Execute);
	}

	private void AddPopUpToQueue(PopUpData popUpData)
	{
		// The same add command is reused for every pop-up, so its data is replaced before each
		// run.
		addPopupToQueueCommand.popUpData = popUpData;
		addPopupToQueueCommand.Execute ();
	}
}
