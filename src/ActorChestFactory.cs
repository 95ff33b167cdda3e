/*
 * Spawns a treasure chest: takes a pooled "TreasureChest" object, places it under the actor data's
 * parent at its local position, and configures its ActorChest component, passing on the injected
 * player model.
 */
using UnityEngine;

public class ActorChestFactory : IActorFactory
{
  [IoC.Inject]
  public PlayerModel playerModel {private get; set;}

  public ActorChestFactory(){}

  public IActor Create(ActorData actorData){ 
    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType("TreasureChest", false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    ActorChest actorChest = actorObj.GetComponent<ActorChest>();
    actorChest.playerModel = playerModel;
    actorChest.actorType = actorData.actorType;
    actorChest.dropCoin = true; 
    actorChest.coinOffset = Vector3.zero;
    actorChest.objectPoolName = "TreasureChest";
    // Init is called after every field is assigned, so any of them it reads are already set.
    actorChest.Init();
    return actorChest;
  }
}
