/*
 * Fetches a flip-tile object from the pool, parents and positions it from actorData, gives its
 * ActorFlipTile component the actor type and pool key, then initialises it.
 */
using UnityEngine;

public class ActorFlipTileFactory : IActorFactory {
    public IActor Create(ActorData actorData) {
        const string objectPoolName = "FlipTile";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        ActorFlipTile actorFlipTile = go.GetComponent<ActorFlipTile>();
        actorFlipTile.actorType = actorData.actorType;
        actorFlipTile.objectPoolName = objectPoolName;
        actorFlipTile.Init();

        return actorFlipTile;
    }
}
