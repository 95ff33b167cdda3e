/*
 * Instantiates the in-game player from playerPrefab the first time only, then shows it. It places
 * the player at the intro z position under the area output object, sets its shoot animation and
 * cutlass-on-body state, and starts the intro camera zoom.
 */
using UnityEngine;

public class AddPlayerInGameCommand : Command.ICommand {

	[IoC.Inject]
	public PlayerModel model { private get; set; }

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	public void Execute() {

		if ( model.playerInGame == null ){
			model.playerInGame = (GameObject)Object.Instantiate ( model.playerPrefab );
		}
		model.playerInGame.SetActive ( true );

		model.playerTransform.position = new Vector3 ( model.xpos, model.ypos, model.introZpos );
		model.playerTransform.eulerAngles = new Vector3 ( 180f, 0f, 180f );
		// Parenting follows the world-space placement above, so the player keeps that world
		// position.
		model.playerTransform.parent = generateAreaModel.areaOutputObject.transform;
		
		Messenger.Broadcast<PlayerAnimation> ( "PLAYER_ANIMATION", PlayerAnimation.GameShoot );
		Messenger.Broadcast<GameObject> ( "CUTLASS_BODY", model.playerInGame );

		Messenger.Broadcast ( "INTRO_ZOOM_CAMERA" );
	}
	
}
