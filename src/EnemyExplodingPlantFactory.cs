/*
 * Takes an exploding-plant enemy from the pool, places it under actorData.parent, and sets up its
 * EnemyProjectile component with the requested projectile type and a zero-offset coin drop. Unlike
 * the other projectile factories here, it never calls Enable.
 */
using UnityEngine;

public class EnemyExplodingPlantFactory : IActorFactory {
    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyExplodingPlant";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyProjectile enemyProjectile = go.GetComponent<EnemyProjectile>();
        enemyProjectile.actorType = actorData.actorType;
        enemyProjectile.dropCoin = true;
        enemyProjectile.coinOffset = Vector3.zero;
        enemyProjectile.enemyProjectileType = actorData.projectile;
        enemyProjectile.objectPoolName = objectPoolName;
        enemyProjectile.Init();

        return enemyProjectile;
    }
}
