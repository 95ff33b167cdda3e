/*
 * Takes a Venus flytrap enemy from the pool, parents and positions it from actorData, sets its
 * component to drop a coin with zero offset, and initialises it; it uses no injected models.
 */
using UnityEngine;

public class EnemyVenusFlyTrapFactory : IActorFactory {
    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyVenusFlyTrap";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyVenusFlyTrap enemyVenusFlyTrap = go.GetComponent<EnemyVenusFlyTrap>();
        enemyVenusFlyTrap.actorType = actorData.actorType;
        enemyVenusFlyTrap.dropCoin = true;
        enemyVenusFlyTrap.coinOffset = Vector3.zero;
        enemyVenusFlyTrap.objectPoolName = objectPoolName;
        enemyVenusFlyTrap.Init();

        return enemyVenusFlyTrap;
    }
}
