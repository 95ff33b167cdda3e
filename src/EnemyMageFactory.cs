/*
 * Builds a mage enemy from the pool, giving its EnemyProjectileMage component the tile grid, the
 * projectile type, a zero-offset coin drop and a difficulty-based changeStateSpeed. Enable is
 * called after Init only while no area has been completed.
 */
using UnityEngine;
using IoC;

public class EnemyMageFactory : IActorFactory {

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

    [Inject]
    public DifficultyModel difficultyModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyProjectileMage";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyProjectileMage enemyProjectileMage = go.GetComponent<EnemyProjectileMage>();
        enemyProjectileMage.actorType = actorData.actorType;

        enemyProjectileMage.tileGridModel = tileGridModel;

        enemyProjectileMage.dropCoin = true;
        enemyProjectileMage.enemyProjectileType = actorData.projectile;
        enemyProjectileMage.coinOffset = Vector3.zero;

        // The value is computed once here, so a later difficulty change does not alter what this
        // mage was given.
        enemyProjectileMage.changeStateSpeed = ChangeStateSpeed();
		enemyProjectileMage.objectPoolName = objectPoolName;

        enemyProjectileMage.Init();

        if (areaModel.areasComplete == 0) {
            enemyProjectileMage.Enable();
        }

        return enemyProjectileMage;
    }

    /// <summary>
    /// Falls by 0.5 per difficulty level: 1 gives 5.5, 4 gives 4, and 10 gives 1. Any value outside
    /// 1 to 10 takes the default of 1, the same as level 10.
    /// </summary>
    private float ChangeStateSpeed() {
        switch(difficultyModel.difficulty) {
            case 1: return 5.5f;
            case 2: return 5f;
            case 3: return 4.5f;
            case 4: return 4f;
            case 5: return 3.5f;
            case 6: return 3f;
            case 7: return 2.5f;
            case 8: return 2f;
            case 9: return 1.5f;
            case 10: return 1f;
			default: return 1f;
		}
    }
}
