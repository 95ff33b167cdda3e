/*
 * Takes an exploding-barrel object from the pool, attaches it under the requested parent at the
 * requested local position, sets up its ActorExplodingBarrel component with coin dropping on, and
 * initialises it.
 */
using UnityEngine;

public class ActorExplodingBarrelFactory : IActorFactory {
    public IActor Create(ActorData actorData) {
        string objectPoolName = "ExplodingBarrel";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        ActorExplodingBarrel actorExplodingBarrel = go.GetComponent<ActorExplodingBarrel>();
        actorExplodingBarrel.actorType = actorData.actorType;
        actorExplodingBarrel.dropCoin = true;
        actorExplodingBarrel.objectPoolName = objectPoolName;

        actorExplodingBarrel.Init();

        return actorExplodingBarrel;
    }
}
