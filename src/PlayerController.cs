/*
 * Wires player messages to commands that are built once from the injected factory. The player is
 * created immediately and again on each "CREATE_PLAYER". Other messages add the player to the
 * game, move it, change its cutlass or rotate it. The rotation handlers share one command and set
 * its mode fields before each run. Cleaning up an area resets rotation, and the end of area
 * movement allows rotation again.
 */
using UnityEngine;

public class PlayerController : IoC.IInitialize {
	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }
	
	RotatePlayerCommand rotatePlayerCommand;
	
	UpdateCutlassCommand updateCutlassCommand;
	
	public void OnInject() {
		BuildCommands();
	}
	
	void BuildCommands() {
		Command.ICommand command = commandFactory.Build<CreatePlayerCommand>();
		Messenger.AddListener("CREATE_PLAYER", command.Execute);
		// Runs once right away, as well as on every later "CREATE_PLAYER" message.
		command.Execute();
		
		Command.ICommand playerInGameCommand = commandFactory.Build<AddPlayerInGameCommand>();
		Messenger.AddListener("GENERATE_INTRO_AREA", playerInGameCommand.Execute);

		updateCutlassCommand = commandFactory.Build<UpdateCutlassCommand>();
		Messenger.AddListener<PlayerCutlassType>("UPDATE_PLAYER_CUTLASS", UpdateCutlass);
		
		Command.ICommand moveCommand = commandFactory.Build<PlayerMoveForwardCommand>();
		Messenger.AddListener("MOVE_PLAYER", moveCommand.Execute);
		
		Command.ICommand moveToCenterCommand = commandFactory.Build<PlayerMoveToCenterCommand>();
		Messenger.AddListener("MOVE_PLAYER_TO_CENTER", moveToCenterCommand.Execute);

		rotatePlayerCommand = commandFactory.Build<RotatePlayerCommand>();
		Messenger.AddListener<Vector3>("PLAYER_LOOK_AT", RotatePlayer);
		Messenger.AddListener<Vector3>("PLAYER_LOOK_AT_PROJECTILE", RotatePlayerTowardsProjectile);
		Messenger.AddListener<float>("PLAYER_LOOK_AT_CENTER", LookAtCenter);
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", ResetPlayerRotate);
		Messenger.AddListener("END_AREA_MOVEMENT", rotatePlayerCommand.AllowRotate);
	}
	
	void UpdateCutlass(PlayerCutlassType playerCutlassType) {
		updateCutlassCommand.playerCutlassType = playerCutlassType;
		updateCutlassCommand.Execute();
	}
	
	void RotatePlayer(Vector3 touchPosition) {
		// Each rotation handler sets the mode flags itself because the shared command keeps values
		// from the previous call. Here time is 0 and both look-at flags are cleared.
		rotatePlayerCommand.time = 0;
		rotatePlayerCommand.lookAtProjectile = false;
		rotatePlayerCommand.lookAtCenter = false;
		rotatePlayerCommand.pos = touchPosition;
		rotatePlayerCommand.Execute();
	}
	
	void RotatePlayerTowardsProjectile(Vector3 touchPosition) {
		rotatePlayerCommand.time = 0;
		rotatePlayerCommand.lookAtProjectile = true;
		rotatePlayerCommand.lookAtCenter = false;
		rotatePlayerCommand.pos = touchPosition;
		rotatePlayerCommand.Execute();
	}
	
	/// <summary>
	/// pos is not set here, so the command still holds the last position given to either look-at
	/// handler.
	/// </summary>
	void LookAtCenter(float time) {
		rotatePlayerCommand.time = time;
		rotatePlayerCommand.lookAtCenter = true;
		rotatePlayerCommand.lookAtProjectile = false;
		rotatePlayerCommand.Execute();
	}
	
	void ResetPlayerRotate(AllowDropCoins allow) {
		rotatePlayerCommand.ResetPlayerRotate();
	}
}
