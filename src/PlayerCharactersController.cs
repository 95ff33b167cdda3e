/*
 * Sets up the player characters once at injection, then routes animation requests to one reused
 * animation command. "PLAY_CHARACTER_ANIMATION" names its target object, while "PLAYER_ANIMATION"
 * targets the model's in-game player. Both handlers overwrite the command's fields before running
 * it, so the last call's target and animation stay set afterwards.
 */
using UnityEngine;

public class PlayerCharactersController : IoC.IInitialize {
	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }
	
	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }
	
	/// <summary>
	/// Shared by both handlers and built once in BuildCommands.
	/// </summary>
	PlayerCharacterAnimationCommand playerAnimationCommand;
	
	public void OnInject() {
		BuildCommands();
	}
	
	void BuildCommands() {
		Command.ICommand command = commandFactory.Build<SetUpPlayerCharactersCommand>();
		command.Execute();
		
		playerAnimationCommand = commandFactory.Build<PlayerCharacterAnimationCommand>();
		
		Messenger.AddListener<PlayerAnimation, GameObject>("PLAY_CHARACTER_ANIMATION", PlayerAnimation);
		Messenger.AddListener<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation);
	}
	
	void PlayerAnimation(PlayerAnimation playerAnimation, GameObject playerCharacter) {
		playerAnimationCommand.playerCharacter = playerCharacter;
		playerAnimationCommand.playerAnimation = playerAnimation;
		playerAnimationCommand.Execute();
	}

	void PlayerAnimation(PlayerAnimation playerAnimation) {
		playerAnimationCommand.playerCharacter = playerModel.playerInGame;
		playerAnimationCommand.playerAnimation = playerAnimation;
		playerAnimationCommand.Execute();
	}
}
