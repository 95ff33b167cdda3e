/*
 * Creates a shielded enemy from the pool with the power-up model, a zero coin offset and a
 * difficulty-based changeStateSpeed; after Init it is enabled only while areasComplete is 0.
 */
using UnityEngine;
using IoC;

public class EnemyWithShieldFactory : IActorFactory {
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
    public DifficultyModel difficultyModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyStaticShield";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyWithShield enemyWithShield = go.GetComponent<EnemyWithShield>();
        enemyWithShield.actorType = actorData.actorType;
        enemyWithShield.powerUpModel = powerUpModel;
        enemyWithShield.coinOffset = Vector3.zero;
        enemyWithShield.changeStateSpeed = ChangeStateSpeed();
        enemyWithShield.objectPoolName = objectPoolName;
        enemyWithShield.Init();

        // Enable runs after Init, never before, and is skipped once any area is complete.
        if (areaModel.areasComplete == 0) {
            enemyWithShield.Enable();
        }

        return enemyWithShield;
    }

    /// <summary>
    /// Level 1 gives 2, level 6 gives 1.5 and level 10 gives 1.1; any other value, including 0 and
    /// anything above 10, falls to the default of 1.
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
