/*
 * Takes a bomb from the pool, places it under actorData.parent, passes the injected PowerUpModel
 * to its EnemyBomb component, and initialises it.
 */
using UnityEngine;
using IoC;

public class EnemyBombFactory : IActorFactory {

    /// <summary>
    /// Must be injected before Create runs, since Create copies it straight onto the bomb.
    /// </summary>
    [Inject]
    public PowerUpModel powerUpModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "Bomb";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyBomb enemyBomb = go.GetComponent<EnemyBomb>();
        enemyBomb.actorType = actorData.actorType;
        enemyBomb.powerUpModel = powerUpModel;
        enemyBomb.objectPoolName = objectPoolName;
        enemyBomb.Init();

        return enemyBomb;
    }
}
