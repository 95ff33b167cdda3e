/*
 * Takes an orbiting bomb from the pool, places it, and passes it the three injected models plus
 * the orbit settings from actorData.bombData (centre transform, radius, direction and rotation)
 * before calling Init.
 */
using UnityEngine;
using IoC;

public class EnemyBombOrbitFactory : IActorFactory {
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

	[Inject]
	public TutorialModel tutorialModel {
		private get;
		set;
	}

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "BombOrbit";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyBombOrbit enemyBombOrbit = go.GetComponent<EnemyBombOrbit>();
		enemyBombOrbit.tutorialModel = tutorialModel;
        enemyBombOrbit.difficultyModel = difficultyModel;
        enemyBombOrbit.actorType = actorData.actorType;
        enemyBombOrbit.powerUpModel = powerUpModel;
        // The Transform itself is passed, not its position, so the bomb can see later moves of the
        // centre object.
        enemyBombOrbit.orbitTransform = actorData.bombData.orbitTransform;
        enemyBombOrbit.radius = actorData.bombData.radius;
        enemyBombOrbit.clockwise = actorData.bombData.clockwise;
        enemyBombOrbit.bombRotation = actorData.bombData.rotation;
        enemyBombOrbit.objectPoolName = objectPoolName;
        enemyBombOrbit.Init();


        return enemyBombOrbit;
    }
}
