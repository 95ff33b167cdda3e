/*
 * Builds the projectile-firing shielded enemy from the pool. Its component gets the power-up and
 * tile-grid models, the projectile type from actorData, a zero-offset coin drop and a
 * changeStateSpeed picked from the difficulty table. Enable follows Init only before any area is
 * complete.
 */
using UnityEngine;
using IoC;

public class EnemyWithShieldProjectileFactory : IActorFactory {
    [Inject]
    public AreaModel areaModel {
        private get;
        set;
    }

    [Inject]
    public PowerUpModel powerUpModel {
        private get;
        set;
    }

    [Inject]
    public TileGridModel tileGridModel {
        private get;
        set;
    }

    [Inject]
    public DifficultyModel difficultyModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyShieldProjectile";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        // The pooled object must carry an EnemyWithShieldProjectile; otherwise GetComponent
        // returns null and the next assignment throws.
        EnemyWithShieldProjectile enemyWithShieldProjectile = go.GetComponent<EnemyWithShieldProjectile>();
        enemyWithShieldProjectile.actorType = actorData.actorType;
        enemyWithShieldProjectile.powerUpModel = powerUpModel;
        enemyWithShieldProjectile.tileGridModel = tileGridModel;
        enemyWithShieldProjectile.dropCoin = true;
        enemyWithShieldProjectile.coinOffset = Vector3.zero;
        enemyWithShieldProjectile.enemyProjectileType = actorData.projectile;
        enemyWithShieldProjectile.changeStateSpeed = ChangeStateSpeed();
        enemyWithShieldProjectile.objectPoolName = objectPoolName;
        enemyWithShieldProjectile.Init();

        if (areaModel.areasComplete == 0) {
            enemyWithShieldProjectile.Enable();
        }

        return enemyWithShieldProjectile;
    }

    /// <summary>
    /// Steps down 0.1 per level from 2 at level 1, so level 3 gives 1.8 and level 9 gives 1.2;
    /// out-of-range levels get 1.
    /// </summary>
    private float ChangeStateSpeed() {
        switch(difficultyModel.difficulty) {
            case 1: return 2f;
            case 2: return 1.9f;
            case 3: return 1.8f;
            case 4: return 1.7f;
            case 5: return 1.6f;
            case 6: return 1.5f;
            case 7: return 1.4f;
            case 8: return 1.3f;
            case 9: return 1.2f;
            case 10: return 1.1f;
			default: return 1f;

        }
    }
}
