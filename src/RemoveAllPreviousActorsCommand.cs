/*
 * Destroys every actor registered to the previous area, then clears that area's entries in the
 * model.
 */
using UnityEngine;
using Command;
using System.Collections.Generic;

public class RemoveAllPreviousActorsCommand : ICommand
{
	[IoC.Inject] public ActorModel model { private get; set; }
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }

	public void Execute()
	{
		GameObject area = ((Transform)generateAreaModel.previousArea).gameObject;
		List<IActor> actors = model.GetAllActors(area);

		//remove all actors in previous area
		if(actors != null)
		{	
			// Clearing the model's entries waits until after this loop, so the loop's own steps
			// don't shift the indices it reads.
			for (int i = 0; i < actors.Count; i++) 
			{
				IActor actor = model.GetActor(i, area);
				
				if (actor != null) 
				{	
					actor.DestroyActor();
				}
			}	

			//remove all actors from list
			model.ClearActor(area);
		}
	}
}
