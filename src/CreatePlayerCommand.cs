/*
 * Loads the selected character prefab and creates hidden instances of the selected cutlass and of
 * the hammer. It then replaces the displayed player with a fresh hidden instance and broadcasts
 * PLAYER_CREATED.
 */
using UnityEngine;

public class CreatePlayerCommand : Command.ICommand {

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PlayerCutlassModel playerCutlassModel { private get; set; }

	public void Execute() {
		GameObject goPlayer = (GameObject)Resources.Load( playerModel.playerCharacter.resource );
		playerModel.playerPrefab = goPlayer;

		GameObject goCutlass = (GameObject)Resources.Load( playerModel.playerCutlass.resource );
		GameObject cutlass = (GameObject)Object.Instantiate ( goCutlass );
		// One instance fills both fields, so the default cutlass prefab and the in-game cutlass
		// are the same object until UpdateCutlassCommand swaps the prefab.
		playerModel.playerCutlassPrefab = cutlass;
		playerModel.playerInGameCutlass = cutlass;
		playerModel.playerCutlassPrefab.SetActive ( false );

		PlayerCutlass hammerCutlass = playerCutlassModel.GetPlayerCutlass ( PlayerCutlassType.Hammer );
		GameObject goHammer = (GameObject)Resources.Load( hammerCutlass.resource );
		GameObject hammer = (GameObject)Object.Instantiate ( goHammer );
		playerModel.playerInGameHammer = hammer;
		playerModel.playerInGameHammer.SetActive ( false );

		DisplayPlayer ();

		Messenger.Broadcast( "PLAYER_CREATED" );
	}

	/// <summary>
	/// If a player instance already has a parent, that parent's first child is destroyed before the
	/// new instance is made. The new instance starts inactive with a reset local position and
	/// scale, and AddPlayerInGameCommand activates it later.
	/// </summary>
	private void DisplayPlayer(){
		if ( playerModel.playerInGame != null ){
			Transform parent = playerModel.playerInGame.transform.parent;

			if ( parent != null ){
				Transform child = parent.GetChild( 0 );
				if ( child != null ){
					Object.Destroy ( child.gameObject );
				}
			}
		}

		GameObject go = (GameObject)Object.Instantiate ( playerModel.playerPrefab );
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.SetActive ( false );
		playerModel.playerInGame = go;
	}

}
