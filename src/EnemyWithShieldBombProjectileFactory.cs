/*
 * Builds the projectile-firing form of the shield-bomb enemy from the pool. Its component receives
 * the power-up and tile-grid models, the requested projectile type, a zero-offset coin drop and a
 * difficulty-based changeStateSpeed, and is then initialised. Enable is called afterwards only
 * while no area is complete.
 */
using UnityEngine;
using IoC;

public class EnemyWithShieldBombProjectileFactory : IActorFactory {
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
        const string objectPoolName = "EnemyShieldBombProjectile";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyWithShieldBombProjectile enemyWithShieldBombProjectile = go.GetComponent<EnemyWithShieldBombProjectile>();
        enemyWithShieldBombProjectile.actorType = actorData.actorType;
        enemyWithShieldBombProjectile.powerUpModel = powerUpModel;
        enemyWithShieldBombProjectile.tileGridModel = tileGridModel;
        enemyWithShieldBombProjectile.dropCoin = true;
        enemyWithShieldBombProjectile.coinOffset = Vector3.zero;
        enemyWithShieldBombProjectile.enemyProjectileType = actorData.projectile;
        // Computed once per Create from the current difficulty, so enemies made at different
        // difficulty levels get different values.
        enemyWithShieldBombProjectile.changeStateSpeed = ChangeStateSpeed();
        enemyWithShieldBombProjectile.objectPoolName = objectPoolName;
        enemyWithShieldBombProjectile.Init();

        if (areaModel.areasComplete == 0) {
            enemyWithShieldBombProjectile.Enable();
        }

        return enemyWithShieldBombProjectile;
    }

    /// <summary>
    /// A linear table: 2 at level 1, minus 0.1 per level, so 7 gives 1.4 and 10 gives 1.1.
    /// Out-of-range levels such as 0 or 11 return 1.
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
