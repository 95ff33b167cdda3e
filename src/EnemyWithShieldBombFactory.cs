/*
 * Builds a shielded bomb-carrying enemy from the pool and gives it the tutorial, power-up and area
 * models plus a changeStateSpeed chosen by difficulty. Enable follows Init only while
 * areasComplete is 0.
 */
using UnityEngine;
using IoC;

public class EnemyWithShieldBombFactory : IActorFactory {
	[Inject]
	public TutorialModel tutorialModel {
		private get;
		set;
	}

    [Inject]
    public PowerUpModel powerUpModel {
        private get;
        set;
    }

    [Inject]
    public AreaModel areaModel {
        private get;
        set;
    }

    [Inject]
    public DifficultyModel difficultyModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyStaticShieldBomb";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyWithShieldBomb enemyWithShieldBomb = go.GetComponent<EnemyWithShieldBomb>();
		enemyWithShieldBomb.tutorialModel = tutorialModel;
        enemyWithShieldBomb.actorType = actorData.actorType;
        enemyWithShieldBomb.powerUpModel = powerUpModel;
        enemyWithShieldBomb.coinOffset = Vector3.zero;
        // The area model is handed to the enemy itself, in addition to being used for the Enable
        // check below.
        enemyWithShieldBomb.areaModel = areaModel;
        enemyWithShieldBomb.changeStateSpeed = ChangeStateSpeed();
        enemyWithShieldBomb.objectPoolName = objectPoolName;

        enemyWithShieldBomb.Init();

        if (areaModel.areasComplete == 0) {
            enemyWithShieldBomb.Enable();
        }

        return enemyWithShieldBomb;
    }

    /// <summary>
    /// Difficulty 1 gives 2, and each level up to 10 takes 0.1 off, so 5 gives 1.6 and 10 gives
    /// 1.1. Anything outside 1 to 10, including 0, returns 1, which is below the level-10 value.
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
