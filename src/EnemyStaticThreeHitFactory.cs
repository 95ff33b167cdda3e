/*
 * Spawns a three-hit static enemy from the "EnemyStaticThreeHit" pool, parents and positions it,
 * and gives its EnemyStaticThreeHit component the injected power-up and combo models before Init.
 */
using UnityEngine;

public class EnemyStaticThreeHitFactory : IActorFactory
{
  [IoC.Inject]
  public PowerUpModel powerUpModel { private get; set; }

  [IoC.Inject]
  public ComboModel comboModel { private get; set; }

  public EnemyStaticThreeHitFactory(){}

  public IActor Create(ActorData actorData){ 
    // One string is used for both the pool lookup and the stored pool name.
    string objectPoolNameS = "EnemyStaticThreeHit";

    GameObject actorObj = ObjectPoolModel.instance.GetObjectForType(objectPoolNameS, false);
    actorObj.transform.parent = actorData.parent;
    actorObj.transform.localPosition = actorData.position;

    EnemyStaticThreeHit actorStatic = actorObj.GetComponent<EnemyStaticThreeHit>();
    actorStatic.actorType = actorData.actorType;
    actorStatic.powerUpModel = powerUpModel;
    actorStatic.comboModel = comboModel;
    actorStatic.coinOffset = Vector3.zero;
    actorStatic.objectPoolName = objectPoolNameS;
    actorStatic.Init();
    return actorStatic;
  }
}
