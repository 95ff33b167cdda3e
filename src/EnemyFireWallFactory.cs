/*
 * Creates a fire wall from the pool whose speed comes from the current difficulty and whose
 * direction comes from bombData.clockwise.
 */
using UnityEngine;
using IoC;

public class EnemyFireWallFactory : IActorFactory {

	[Inject]
	public DifficultyModel difficultyModel {
		private get;
		set;
	}

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "FireWall";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyFireWall enemyFireWall = go.GetComponent<EnemyFireWall>();
        enemyFireWall.actorType = actorData.actorType;
        enemyFireWall.speed = OrbitSpeed();
        enemyFireWall.clockwise = actorData.bombData.clockwise;
		enemyFireWall.objectPoolName = objectPoolName;
        enemyFireWall.Init();

		return enemyFireWall;        

    }

	/// <summary>
	/// Maps difficulty to a speed: 1 gives 40, 3 gives 120, 8 gives 340 and 10 gives 360. Values
	/// outside 1 to 10, such as 0 or 12, fall to the default, which also gives 360.
	/// </summary>
	private float OrbitSpeed() {
		switch(difficultyModel.difficulty) {
		    case 1: return 40f;
            case 2: return 80f;
		    case 3: return 120f;
		    case 4: return 180f;
		    case 5: return 220f;
		    case 6: return 260f;
		    case 7: return 300f;
		    case 8: return 340f;
		    case 9: return 350f;
		    case 10: return 360f;
			default: return 360f;

		}
	}
}
