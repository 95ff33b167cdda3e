/*
 * Moves the player 14 units forward over 3.75 s, then sets moveCamera to 8 and starts the warp
 * camera zoom.
 */
using UnityEngine;

public class PlayerMoveToCenterCommand : AbstractMovePlayerCommand {
	public override void Execute() {
		zposAmount = 14f;
		timeTaken = 3.75f ;
		base.Execute ();
	}

	protected override void Finish() {
		areaModel.moveCamera = 8;
		Messenger.Broadcast("PLAYER_FINISH_MOVEMENT");
		Messenger.Broadcast("WARP_ZOOM_CAMERA");
	}
}
