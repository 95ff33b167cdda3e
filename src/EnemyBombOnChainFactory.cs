/*
 * Assembles a chained bomb from two pooled objects: the bomb itself at actorData.position and a
 * block at the orbit centre, both under the same parent. The bomb component is given the block
 * object, both pool keys, and the orbit centre and radius from bombData, then initialised.
 */
using UnityEngine;
using IoC;

public class EnemyBombOnChainFactory : IActorFactory {

    [Inject]
    public PowerUpModel powerUpModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "BombChained";
        const string blockObjectPoolName = "BombBlock";

        GameObject bombGo = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        bombGo.transform.parent = actorData.parent;
        bombGo.transform.localPosition = actorData.position;

        GameObject blockGo = ObjectPoolModel.instance.GetObjectForType(blockObjectPoolName, false);
        blockGo.transform.parent = actorData.parent;
        // Uses the local position of orbitTransform, the same centre the bomb orbits.
        blockGo.transform.localPosition = actorData.bombData.orbitTransform.localPosition;

        EnemyBombOnChain enemyBombOnChain = bombGo.GetComponent<EnemyBombOnChain>();
        enemyBombOnChain.actorType = actorData.actorType;
        enemyBombOnChain.powerUpModel = powerUpModel;
        // Vector3 is a value type, so this stores the centre as it is right now; moving
        // orbitTransform afterwards does not move the stored point.
        enemyBombOnChain.orbitPosition = actorData.bombData.orbitTransform.localPosition;
        enemyBombOnChain.radius = actorData.bombData.radius;
        enemyBombOnChain.block = blockGo;
        enemyBombOnChain.objectPoolName = objectPoolName;
        enemyBombOnChain.blockObjectPoolName = blockObjectPoolName;
        enemyBombOnChain.Init();

        return enemyBombOnChain;
    }
}
