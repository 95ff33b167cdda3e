/*
 * Spawns a smashable crate from the "SmashableCrate" pool, parents and positions it from the actor
 * data, and initialises its ActorSmashableCrate component.
 */
using UnityEngine;

public class ActorSmashableCrateFactory : IActorFactory
{
  public ActorSmashableCrateFactory(){}

  public IActor Create(ActorData actorData){ 
    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType("SmashableCrate", false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorSmashableCrate smashableCrate = actorObj.GetComponent<ActorSmashableCrate>();
    smashableCrate.actorType = actorData.actorType;
    // Every crate built here drops a coin, with a zero coin offset.
    smashableCrate.dropCoin = true; 
    smashableCrate.coinOffset = Vector3.zero;
    smashableCrate.objectPoolName = "SmashableCrate";
    smashableCrate.Init();
    return smashableCrate;
  }
}
