/*
 * Forwards each SET_CURRENT_SCREEN message's GameObject to a single command built in OnInject. The
 * command's screen field is set before it runs.
 */
using UnityEngine;
using Command;
using IoC;

/// <summary>
/// Placeholder currently that shows and hides screens as required.
/// </summary>
public class ScreenController : IInitialize
{
	private SetCurrentScreenCommand setCurrentScreenCommand;

	#region Required Components

	[Inject]
	public ICommandFactory commandFactory { private get; set; }
		
	public void OnInject()
	{
		setCurrentScreenCommand = commandFactory.Build<SetCurrentScreenCommand>();
		Messenger.AddListener<GameObject> (MessageStrings.SET_CURRENT_SCREEN, SetCurrentScreen);
	}
	#endregion

	private void SetCurrentScreen(GameObject screen)
	{
		// The shared command keeps the last screen it was given until the next message replaces
		// it.
		setCurrentScreenCommand.screen = screen;
		setCurrentScreenCommand.Execute ();
	}
}
