/*
 * Places a totem pillar from the pool, lifting it to y 0.1 when its requested height is exactly
 * zero, and initialises it with a coin drop. It then requests four spiked blocks around it, two at
 * z - 1 and two at z + 1 with radii 1 and 2, by broadcasting one ADD_ACTOR message per block
 * rather than creating them directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyTotemPillaFactory : IActorFactory {
    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyTotemPilla";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;

        Vector3 position = actorData.position;

        if(actorData.position.y == 0f) {
            position = new Vector3(actorData.position.x, 0.1f, actorData.position.z); 
        }
    
        go.transform.localPosition = position;

        EnemyTotemPilla enemyTotemPilla = go.GetComponent<EnemyTotemPilla>();
        enemyTotemPilla.actorType = actorData.actorType;
        enemyTotemPilla.dropCoin = true;
        enemyTotemPilla.coinOffset = Vector3.zero;
        enemyTotemPilla.objectPoolName = objectPoolName;
        enemyTotemPilla.Init();

        
        // Only x and z are read back, and the block height is fixed at 1.5. A pillar at (2, 0, 6)
        // gives block start points (2, 1.5, 5) and (2, 1.5, 7).
        float actorX = go.transform.localPosition.x;
        float actorZ = go.transform.localPosition.z;
        
        Vector3 topPosition = new Vector3(actorX, 1.5f, actorZ - 1f);
        CreateTotemBlockSpikes(go, topPosition, 1f);
       
        CreateTotemBlockSpikes(go, topPosition, 2f);

        Vector3 bottomPosition = new Vector3(actorX, 1.5f, actorZ + 1f);

        CreateTotemBlockSpikes(go, bottomPosition, 1f);
        
        CreateTotemBlockSpikes(go, bottomPosition, 2f);

        return enemyTotemPilla; 
    }

    /// <summary>
    /// Wraps one TotemBlockSpiked request in the nesting the ADD_ACTOR message carries: an
    /// ActorData inside an AreaListData, inside a one-item list, inside an ActorLevelData with
    /// elementAreaStepper 1. The block's orbitTransform is the pillar's own transform.
    /// </summary>
    private void CreateTotemBlockSpikes(GameObject actor, Vector3 position, float radius) {
        BombData bombData = new BombData();
        bombData.orbitTransform = actor.transform;
        bombData.radius = radius;

        ActorData actorData = new ActorData();
        actorData.actorType = ActorType.TotemBlockSpiked;
        actorData.position = position;
        actorData.bombData = bombData;

        List<ActorData> actorDataList = new List<ActorData>();
        actorDataList.Add(actorData);

        AreaListData areaListData = new AreaListData();
        areaListData.actorDataList = actorDataList;

        List<AreaListData> areaDataChangedByAreaStepper = new List<AreaListData>();
        areaDataChangedByAreaStepper.Add(areaListData);

        ActorLevelData actorLevelData = new ActorLevelData();
        actorLevelData.elementAreaStepper = 1;
        actorLevelData.areaDataChangedByAreaStepper = areaDataChangedByAreaStepper;
        Messenger.Broadcast<ActorLevelData>("ADD_ACTOR", actorLevelData);

    }
}
