/*
 * Creates a spiked totem block from the pool at actorData.position, giving it the orbit transform,
 * radius and direction from bombData along with the injected difficulty and power-up models.
 * EnemyTotemPillaFactory also produces ActorData of this type, with the pillar as orbitTransform
 * and a radius of 1 or 2.
 */
using UnityEngine;
using IoC;

public class EnemyTotemBlockSpikedFactory : IActorFactory {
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
        const string objectPoolName = "EnemyTotemBlockSpiked";
        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        EnemyTotemBlockSpiked enemyTotemBlockSpiked = go.GetComponent<EnemyTotemBlockSpiked>();
        enemyTotemBlockSpiked.difficultyModel = difficultyModel;
        enemyTotemBlockSpiked.actorType = actorData.actorType;
        enemyTotemBlockSpiked.powerUpModel = powerUpModel;
        // The Transform is kept rather than its position, so the block sees the centre object
        // wherever it moves.
        enemyTotemBlockSpiked.orbitTransform = actorData.bombData.orbitTransform;
        enemyTotemBlockSpiked.radius = actorData.bombData.radius;
        enemyTotemBlockSpiked.clockwise = actorData.bombData.clockwise;
        enemyTotemBlockSpiked.objectPoolName = objectPoolName;
        enemyTotemBlockSpiked.Init();

        return enemyTotemBlockSpiked;
    }    
}
