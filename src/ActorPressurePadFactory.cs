/*
 * Spawns a pressure pad: a pooled "PressurePad" object is parented and positioned from the actor
 * data, then its ActorPressurePad component gets the actor type and pool name before Init. No coin
 * drop fields are set here.
 */
using UnityEngine;

public class ActorPressurePadFactory : IActorFactory
{
  public ActorPressurePadFactory(){}

  public IActor Create(ActorData actorData){ 
    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType("PressurePad", false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorPressurePad actorPressurePad = actorObj.GetComponent<ActorPressurePad>();
    actorPressurePad.actorType = actorData.actorType;
    actorPressurePad.objectPoolName = "PressurePad";
    actorPressurePad.Init();
    return actorPressurePad;
  }
}
