/*
 * Starts a coroutine that, at the end of the frame, hits every live actor of the current area
 * lying within DISTANCE of an explosion point.
 */
using UnityEngine;
using System.Collections;
using Command;

public class ActorsHitByExplodingHitCommand : ICommand
{
	[IoC.Inject] public ActorModel actorModel { private get; set; }
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	public Vector3 position { private get; set; }
	private const int DISTANCE = 2;
	
	public void Execute()
	{
		Coroutiner.StartCoroutine(HitNearByActors());
	}
	
	private IEnumerator HitNearByActors()
	{
		// Waiting for the end of the frame means the scan sees positions and destroy flags as they
		// stand after this frame's updates.
		yield return new WaitForEndOfFrame();
		
		GameObject area = ((Transform)generateAreaModel.currentArea).gameObject;
		Vector3 actorPosition = Vector3.zero;
		
		if(actorModel.GetAllActors(area) != null)
		{
			// Looping over an array copy lets ProjectileHit change the model's list without
			// breaking this enumeration.
			foreach(IActor actor in actorModel.GetAllActors(area).ToArray())
			{	
				if(actor != null && actor.GameObject != null && !actor.destroy)
				{
					actorPosition = actor.GameObject.transform.localPosition;
					bool distance = Distance.IsWithinDistance(position, actorPosition, DISTANCE);
					// The position test leaves out an actor standing exactly at the blast point.
					if(distance && actorPosition != position)
					{	
						//don't allow score for cactus or fruit being removed if exploding actors are close by...
						if(actor.actorType == ActorType.ShakingCactus || actor.actorType == ActorType.Splat)
						{
							actor.addScore = false;
						}

						actor.ProjectileHit();
					}
				}
			}	
		}
	}
}
