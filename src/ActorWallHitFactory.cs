/*
 * Spawns a wall from the "Wall" pool. The component it configures and returns is ActorBlockedHit,
 * so the pooled prefab must carry that component for GetComponent to find it.
 */
using UnityEngine;

public class ActorWallHitFactory : IActorFactory
{
  public ActorWallHitFactory(){}

  public IActor Create(ActorData actorData){ 
    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType("Wall", false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorBlockedHit actorBlockedHit = actorObj.GetComponent<ActorBlockedHit>();
    actorBlockedHit.actorType = actorData.actorType;
    actorBlockedHit.objectPoolName = "Wall";
    actorBlockedHit.Init();
    return actorBlockedHit;
  }
}
