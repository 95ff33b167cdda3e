/*
 * Spawns a smashable barrel from the "Barrel" pool, places it under the actor data's parent at its
 * local position, and initialises its ActorSmashableBarrel component.
 */
using UnityEngine;

public class ActorSmashableBarrelFactory : IActorFactory
{
  public ActorSmashableBarrelFactory(){}

  public IActor Create(ActorData actorData){ 
    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType("Barrel", false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorSmashableBarrel barrel = actorObj.GetComponent<ActorSmashableBarrel>();
    barrel.actorType = actorData.actorType;
    // Every barrel built here drops a coin, with a zero coin offset.
    barrel.dropCoin = true; 
    barrel.coinOffset = Vector3.zero;
    barrel.objectPoolName = "Barrel";
    barrel.Init();
    return barrel;
  }
}
