/*
 * Hits and scores every actor in the current area, playing an effect at each one's position: the
 * clear-area effect while that power-up is in use, otherwise the area-skip effect.
 */
using UnityEngine;
using Command;
using System.Collections.Generic;

public class AreaSkipRemoveAllActorsCommand : ICommand
{
	[IoC.Inject] public ActorModel model { private get; set; }
	[IoC.Inject] public PowerUpModel powerUpModel { private get; set; }
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }

	public void Execute()
	{
		GameObject area = ((Transform)generateAreaModel.currentArea).gameObject;
		EffectType type = EffectType.AreaSkipEffect;
		
		if(powerUpModel.clearArea == PowerUpInUse.InUse)
		{
			type = EffectType.ClearAreaEffect;
			
		}
		
		List<IActor> actors = model.GetAllActors(area);
		if(actors != null)
		{
			for (int i = 0; i < actors.Count; i++) 
			{
				IActor actor = model.GetActor(i, area);
				
				// IsActor is checked before actor.GameObject is read for the effect position.
				if (model.IsActor(actor, area)) 
				{		
					Messenger.Broadcast<EffectType,Vector3>(GameEvents.PLAY_EFFECT,type, actor.GameObject.transform.position);
					actor.HitAndScore(); //use hitandscore - to give player score, combo, coin drop etc...
				}
			}	
		}
	}
}
