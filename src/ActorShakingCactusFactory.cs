/*
 * Takes a shaking-cactus object from the pool, parents and positions it from actorData, sets its
 * ActorShakingCactus component to drop no coin, and initialises it.
 */
using UnityEngine;

public class ActorShakingCactusFactory : IActorFactory {
    public IActor Create(ActorData actorData) {
        const string objectPoolName = "ShakingCactus";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        ActorShakingCactus actorShakingCactus = go.GetComponent<ActorShakingCactus>();
        actorShakingCactus.actorType = actorData.actorType;
        actorShakingCactus.dropCoin = false;
        actorShakingCactus.objectPoolName = objectPoolName;
        actorShakingCactus.Init();

        return actorShakingCactus;
    }
}
