/*
 * Requests a new actor of the given type at a position, parented to the current area, unless the
 * tile grid already marks that x and z as in use; the request goes out as a CREATE_ACTOR
 * broadcast.
 */
using UnityEngine;
using Command;

public class CreateCurrentAreaActorCommand : ICommand
{
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	[IoC.Inject] public TileGridModel tileGridModel { private get; set; }
	public ActorType actorType { private get; set; }
	public Vector3 position { private get; set; }

	public void Execute()
	{
		if(!tileGridModel.IsTileInUse(position.x, position.z))
		{
			CreateActor();
		}
	}

	private void CreateActor()
	{
		ActorData data = new ActorData();
		data.actorType = actorType;
		data.position = position;
		data.parent = generateAreaModel.currentArea;
		
		// broadcast the event
		Messenger.Broadcast<ActorData>(GameEvents.CREATE_ACTOR, data);
	}
}
