/*
 * Spawns a warp box from the "ActorWarpBox" pool, parents and positions it from the actor data,
 * and initialises its ActorWarpBox component.
 */
using UnityEngine;

public class ActorWarpBoxFactory : IActorFactory
{
  public ActorWarpBoxFactory(){}

  public IActor Create(ActorData actorData){ 
    // One local string keeps the pool lookup and the stored pool name identical.
    string objectPoolNameS = "ActorWarpBox";

    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType(objectPoolNameS, false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorWarpBox actorWarpBox = actorObj.GetComponent<ActorWarpBox>();
    actorWarpBox.actorType = actorData.actorType;
    // Warp boxes are set not to drop a coin.
    actorWarpBox.dropCoin = false;
    actorWarpBox.coinOffset = Vector3.zero;
    actorWarpBox.objectPoolName = objectPoolNameS;
    actorWarpBox.Init();
    return actorWarpBox;
  }
}
