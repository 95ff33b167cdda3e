/*
 * Moves the player forward by areaModel.moveCamera over 2.5 s, then sets moveCamera to moveArea
 * and announces the move is finished.
 */
using UnityEngine;

public class PlayerMoveForwardCommand : AbstractMovePlayerCommand {

	public override void Execute() {
		zposAmount = areaModel.moveCamera;
		timeTaken = 2.5f ;
		base.Execute ();
	}

	protected override void Finish() {
		if ( areaModel.moveCamera != areaModel.moveArea ){
			areaModel.moveCamera = areaModel.moveArea;
		}

		Messenger.Broadcast("PLAYER_FINISH_MOVEMENT");
	}
	
}
