/*
 * Launches a pooled coconut from an enemy toward the player. The object is placed at a world
 * position rather than under a parent, and its EnemyCurvingProjectile is given start and end
 * points plus the difficulty and tutorial models before Init. It returns the GameObject rather
 * than an IActor and does not implement IActorFactory.
 */
using UnityEngine;
using IoC;

public class EnemyCurvingRockFactory {
    
    [Inject]
    public IGenerateAreaModel generateAreaModel {
        private get;
        set;
    }

    [Inject]
    public PlayerModel playerModel {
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

    public GameObject Create(EnemyProjectileType enemyProjectileType, Vector3 enemyPosition) {
        string objectPoolName = "Coconut";
        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.position = enemyPosition;

        EnemyCurvingProjectile enemyRock = go.GetComponent<EnemyCurvingProjectile>();
		enemyRock.difficultyModel = difficultyModel;
		enemyRock.tutorialModel = tutorialModel;
        enemyRock.startPosition = enemyPosition;
        enemyRock.endPosition = playerModel.position;
        enemyRock.rotateX = true; 
        enemyRock.objectPoolName = objectPoolName;
        enemyRock.Init();

        return go;
    }
}
