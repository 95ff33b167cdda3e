/*
 * Builds and runs the cutlass set-up command once when injected. It subscribes to no messages.
 */
using UnityEngine;

public class PlayerCutlassController : IoC.IInitialize {
	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }
	
	public void OnInject() {
		BuildCommands();
	}
	
	void BuildCommands() {
		Command.ICommand command = commandFactory.Build<SetUpPlayerCutlassCommand>();
		command.Execute();
	}
}
