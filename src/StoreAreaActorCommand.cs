/*
 * Passes one actor data entry to the area model, together with the parent transform carried on
 * that entry.
 */
using UnityEngine;

public class StoreAreaActorCommand : Command.ICommand
{
	[IoC.Inject]public IGenerateAreaModel model { private get; set; }

	public ActorLevelData actorLevelData { private get; set; }
	
	public void Execute(){
		model.StoreAreaActorData(actorLevelData, actorLevelData.parent);
	}

}
