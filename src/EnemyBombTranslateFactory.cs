/*
 * Builds a translating bomb from the pool, giving its EnemyBombTranslate component the injected
 * power-up and difficulty models and two end points taken from bombData's start and end
 * transforms.
 */
using UnityEngine;
using IoC;

public class EnemyBombTranslateFactory : IActorFactory {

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
        const string objectPoolName = "BombTranslate";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyBombTranslate enemyBombTranslate = go.GetComponent<EnemyBombTranslate>();
        enemyBombTranslate.actorType = actorData.actorType;
        enemyBombTranslate.powerUpModel = powerUpModel;
        // Both end points are Vector3 copies of the transforms' local positions at creation, so
        // later moves of those transforms are not seen.
        enemyBombTranslate.startPosition = actorData.bombData.startTransform.localPosition;
        enemyBombTranslate.endPosition = actorData.bombData.endTransform.localPosition;
        enemyBombTranslate.difficultyModel = difficultyModel;
        enemyBombTranslate.objectPoolName = objectPoolName;
        enemyBombTranslate.Init();

        return enemyBombTranslate;
    }
}
