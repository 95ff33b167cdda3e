/*
 * Spawns a basic static enemy from the "EnemyStatic" pool, parents and positions it from the actor
 * data, and initialises its EnemyStatic component.
 */
using UnityEngine;

public class EnemyStaticFactory : IActorFactory
{
  public EnemyStaticFactory(){}

  public IActor Create(ActorData actorData){ 
    string objectPoolNameS = "EnemyStatic";

    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType(objectPoolNameS, false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    EnemyStatic actorStatic = actorObj.GetComponent<EnemyStatic>();
    actorStatic.actorType = actorData.actorType;
    // Every static enemy built here drops a coin, with a zero coin offset.
    actorStatic.dropCoin = true; 
    actorStatic.coinOffset = Vector3.zero;
    actorStatic.objectPoolName = objectPoolNameS;
    actorStatic.objectPoolName = "EnemyStatic";
    actorStatic.Init();
    return actorStatic;
  }
}
