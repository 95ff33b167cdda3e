/*
 * Spawns an exit: a pooled "Exit" object is parented and positioned from the actor data, then its
 * ActorExit component gets the actor type and pool name before Init.
 */
using UnityEngine;

public class ActorExitFactory : IActorFactory
{
  public ActorExitFactory(){}

  public IActor Create(ActorData actorData){ 
    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType("Exit", false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorExit actorExit = actorObj.GetComponent<ActorExit>();
    actorExit.actorType = actorData.actorType;
    actorExit.objectPoolName = "Exit";
    actorExit.Init();
    return actorExit;
  }
}
