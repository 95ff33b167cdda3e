/*
 * Creates a generic projectile enemy from the pooled EnemyProjectile object, parents and positions
 * it, sets the tile grid, the projectile type and coin dropping, then initialises it.
 */
using UnityEngine;
using IoC;

public class EnemyProjectileFactory : IActorFactory {

    [Inject]
    public AreaModel areaModel {
        private get;
        set;
    }

    [Inject]
    public TileGridModel tileGridModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyProjectile";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyProjectile enemyProjectile = go.GetComponent<EnemyProjectile>();
        enemyProjectile.actorType = actorData.actorType;
        enemyProjectile.tileGridModel = tileGridModel;
        enemyProjectile.enemyProjectileType = actorData.projectile;
        enemyProjectile.dropCoin = true;
        enemyProjectile.objectPoolName = objectPoolName;
        
        enemyProjectile.Init();

        // Enable follows Init only when areasComplete is 0, so projectiles created after the first
        // completed area skip this call.
        if (areaModel.areasComplete == 0) {
            enemyProjectile.Enable();
        }

        return enemyProjectile;
    }
}
