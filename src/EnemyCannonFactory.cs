/*
 * Creates a cannon enemy from the pool as an EnemyCannonProjectile, giving it the tile grid, the
 * projectile type and a zero-offset coin drop, then initialises it.
 */
using UnityEngine;
using IoC;

public class EnemyCannonFactory : IActorFactory {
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
        const string objectPoolName = "EnemyCannon";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyCannonProjectile enemyProjectile = go.GetComponent<EnemyCannonProjectile>();
        enemyProjectile.actorType = actorData.actorType;
        enemyProjectile.tileGridModel = tileGridModel;
        enemyProjectile.dropCoin = true;
        enemyProjectile.coinOffset = Vector3.zero;
        enemyProjectile.enemyProjectileType = actorData.projectile;
        enemyProjectile.objectPoolName = objectPoolName;
        
        enemyProjectile.Init();

        // Enable runs only after Init and only while no area is complete; from the first completed
        // area on, the cannon is left as Init leaves it.
        if (areaModel.areasComplete == 0) {
            enemyProjectile.Enable();
        }

        return enemyProjectile;
    }
}
