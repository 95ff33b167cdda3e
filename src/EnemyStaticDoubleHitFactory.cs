/*
 * Spawns a two-hit static enemy from the "EnemyStaticDouble" pool, parents and positions it from
 * the actor data, and passes the injected power-up and combo models to its EnemyStaticDoubleHit
 * component before Init.
 */
using UnityEngine;

public class EnemyStaticDoubleHitFactory : IActorFactory
{
  [IoC.Inject]
  public PowerUpModel powerUpModel { private get; set; }

  [IoC.Inject]
  public ComboModel comboModel { private get; set; }

  public EnemyStaticDoubleHitFactory(){}

  public IActor Create(ActorData actorData){ 
    // One string is used for both the pool lookup and the stored pool name.
    string objectPoolNameS = "EnemyStaticDouble";

    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType(objectPoolNameS, false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    EnemyStaticDoubleHit actorStatic = actorObj.GetComponent<EnemyStaticDoubleHit>();
    actorStatic.actorType = actorData.actorType;
    actorStatic.powerUpModel = powerUpModel;
    actorStatic.comboModel = comboModel;
    actorStatic.coinOffset = Vector3.zero;
    actorStatic.objectPoolName = objectPoolNameS;
    actorStatic.Init();
    return actorStatic;
  }
}
