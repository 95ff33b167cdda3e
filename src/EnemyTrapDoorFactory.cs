/*
 * Builds a trap-door enemy from the pool. Its EnemyTrapDoor component gets the difficulty,
 * tutorial, power-up and tile-grid models, the whole ActorData, and siege information from the
 * area and actor models, all before Init.
 */
using UnityEngine;
using IoC;

public class EnemyTrapDoorFactory : IActorFactory {

    [Inject]
    public AreaModel areaModel {
        private get;
        set;
    }

    [Inject]
    public ActorModel actorModel {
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


    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyTrapDoor";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        // There is no Enable call in this factory, so the door is left as Init leaves it, whatever
        // areasComplete holds.
        EnemyTrapDoor enemyTrapDoor = go.GetComponent<EnemyTrapDoor>();
        enemyTrapDoor.difficultyModel = difficultyModel;
		enemyTrapDoor.tutorialModel = tutorialModel;
        enemyTrapDoor.powerUpModel = powerUpModel;
        enemyTrapDoor.actorType = actorData.actorType;
        enemyTrapDoor.tileGridModel = tileGridModel;
        enemyTrapDoor.dropCoin = true;
        enemyTrapDoor.enemyProjectileType = actorData.projectile;
        enemyTrapDoor.coinOffset = Vector3.zero;
        enemyTrapDoor.actorData = actorData;
        enemyTrapDoor.objectPoolName = objectPoolName;
        // Both siege values are read once per Create call, so the trap door gets what AreaModel
        // and ActorModel hold at the moment it is created.
        enemyTrapDoor.siegeArea = areaModel.siegeArea;
        enemyTrapDoor.siegeList = actorModel.GetSiegeAreaTrapDoorActors();
        enemyTrapDoor.Init();

        return enemyTrapDoor;
    }
}
