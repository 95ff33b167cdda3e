/*
 * Forwards a projectile hit to an object's ActorBase, but only when it has one and the model lists
 * it as an actor of the current area.
 */
using UnityEngine;
using Command;

public class ActorHitByProjectileCommand : ICommand
{
	[IoC.Inject] public ActorModel model { private get; set; }
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	public GameObject actorObj{ private get; set; }

	public void Execute()
	{
		GameObject area = ((Transform)generateAreaModel.currentArea).gameObject;
		ActorBase actorBase = actorObj.GetComponent<ActorBase>();
		
		if(actorBase != null && model.IsActor(actorBase, area))
		{	
			actorBase.ProjectileHit();
		}
	}
}
