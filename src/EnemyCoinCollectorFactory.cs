/*
 * Builds a coin-collector enemy: a pooled object is parented, lifted to y 0.1 when its requested
 * height is exactly zero, and given the injected power-up, combo and area-generation models before
 * Init. The area model only decides whether Enable is called.
 */
using UnityEngine;
using IoC;

public class EnemyCoinCollectorFactory : IActorFactory {
    [Inject]
    public PowerUpModel powerUpModel {
        private get;
        set;
    }

    [Inject]
    public ComboModel comboModel {
        private get;
        set;
    }

    [Inject]
    public AreaModel areaModel {
        private get;
        set;
    }

    [Inject]
    public IGenerateAreaModel generateAreaModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "EnemyCoinCollector";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;

        Vector3 position = actorData.position;

        // Only an exact 0 is replaced: (1, 0, 4) becomes (1, 0.1, 4), while (1, 0.5, 4) stays as
        // given.
        if(actorData.position.y == 0f) {
            position = new Vector3(actorData.position.x, 0.1f, actorData.position.z);
        }
        go.transform.localPosition = position;

        EnemyCoinCollector enemyCoinCollector = go.GetComponent<EnemyCoinCollector>();
        enemyCoinCollector.powerUpModel = powerUpModel;
        enemyCoinCollector.comboModel = comboModel;
        enemyCoinCollector.generateAreaModel = generateAreaModel;
        enemyCoinCollector.actorType = actorData.actorType;
		enemyCoinCollector.dropCoin = true;
		enemyCoinCollector.coinOffset = Vector3.zero;
        enemyCoinCollector.objectPoolName = objectPoolName;
        enemyCoinCollector.Init();

        // Called after Init, and only while areasComplete is still zero.
        if (areaModel.areasComplete == 0) {
            enemyCoinCollector.Enable();
        }

        return enemyCoinCollector;
    }
}
