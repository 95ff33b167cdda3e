/*
 * Walks the current area's actors, dropping a coin for each untouched coin-bearing actor when
 * allowed, and removing and destroying those flagged destroyOnAreaComplete.
 */
using UnityEngine;
using Command;
using System.Collections.Generic;

public class RemoveEnemiesCommand : ICommand
{
	[IoC.Inject] public ActorModel model { private get; set; }
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	public bool allowDropCoins{ private get; set; }

	public void Execute()
	{
		GameObject area = ((Transform)generateAreaModel.currentArea).gameObject;
		List<IActor> actors = model.GetAllActors(area);
		
		//remove all actors in current area
		if(actors != null)
		{
			for (int i = 0; i < actors.Count; i++) 
			{
				IActor actor = model.GetActor(i, area);

				if (actor != null) 
				{			
					if(allowDropCoins && actor.dropCoin && !actor.touched)
					{
						GameObject go = actor.GameObject;
						
						Messenger.Broadcast<Vector3>(GameEvents.COIN_TO_CREATE,go.transform.localPosition);
					}
					
					if(!allowDropCoins)
					{
						// With coins disallowed, every actor loses its dropCoin flag, even one
						// that is kept.
						actor.dropCoin = false;
					}					

					if(actor.destroyOnAreaComplete)
					{
						model.RemoveActor(actor, area);
						actor.DestroyActor();
						// Stepping back re-reads index i, so if removal shifted the next actor
						// into this slot it is not skipped.
						i--;
					}
				}
			}
		}
	}
}
