/*
 * Pulls a splat object from the pool, parents it, lifts it off the ground when its requested
 * height is exactly zero, and initialises its ActorSplat component with no coin drop.
 */
using UnityEngine;
using IoC;

public class ActorSplatFactory : IActorFactory {

    [Inject]
    public ScreenModel screenModel {
        private get;
        set;
    }

    public IActor Create(ActorData actorData) {
        const string objectPoolName = "ActorSplat";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;

        Vector3 position = actorData.position;

        // This is an exact float comparison: (3, 0, 5) becomes (3, 0.1, 5), while any nonzero y,
        // even -0.2, passes through unchanged.
        if(actorData.position.y == 0f) {
            position = new Vector3(actorData.position.x, 0.1f, actorData.position.z); 
        }
        go.transform.localPosition = position;

        ActorSplat actorSplat = go.GetComponent<ActorSplat>();
        actorSplat.actorType = actorData.actorType;
        actorSplat.dropCoin = false;
        actorSplat.objectPoolName = objectPoolName;
        actorSplat.Init();

        return actorSplat;
        
    }
}
