/*
 * Points playerCutlassPrefab at the cutlass for the requested type and broadcasts UPDATE_CUTLASS.
 * The hammer reuses its pre-built instance, and so does the player's own selected cutlass. Any
 * other type loads and instantiates a new copy from its resource.
 */
using UnityEngine;

public class UpdateCutlassCommand : Command.ICommand {

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PlayerCutlassModel playerCutlassModel { private get; set; }

	public PlayerCutlassType playerCutlassType { private get; set; }

	public void Execute() {
		if ( playerCutlassType == PlayerCutlassType.Hammer ){
			playerModel.playerCutlassPrefab = playerModel.playerInGameHammer;
		} else {
			PlayerCutlass playerCutlass = playerCutlassModel.GetPlayerCutlass ( playerCutlassType );
			
			// Comparing against the selected cutlass's type lets the instance made by
			// CreatePlayerCommand be reused instead of loaded again.
			if ( playerCutlass.type == playerModel.playerCutlass.type ){
				playerModel.playerCutlassPrefab = playerModel.playerInGameCutlass;
			} else {
				// A new instance is created on every call for a non-selected type; earlier ones
				// are not destroyed here.
				GameObject goCutlass = (GameObject)Resources.Load( playerCutlass.resource );
				GameObject cutlass = (GameObject)Object.Instantiate ( goCutlass );
				playerModel.playerCutlassPrefab = cutlass;
			}
		}
		
		Messenger.Broadcast( "UPDATE_CUTLASS" );
	}
	
}
