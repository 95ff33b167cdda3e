/*
 * Takes a grid-track object from its pool, places it under actorData.parent, and gives its
 * ActorHorizontalGridTrack component a fixed five-entry x table, -2 to 2, before Init.
 */
using UnityEngine;

public class ActorHorizontalThreeGridTrackFactory : IActorFactory {
    /// <summary>
    /// Arrays are references, so every track from this factory shares this one instance rather than
    /// a copy.
    /// </summary>
    private float[] xpos = new float[] { -2f, -1f, 0f, 1f, 2f };

    public IActor Create(ActorData actorData) {
        string objectPoolName = "HorizontalThreeGridTrack";

        GameObject go = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
        go.transform.parent = actorData.parent;
        go.transform.localPosition = actorData.position;

        ActorHorizontalGridTrack actorHorizontalGridTrack = go.GetComponent<ActorHorizontalGridTrack>();
        actorHorizontalGridTrack.actorType = actorData.actorType;
        actorHorizontalGridTrack.xpos = xpos;
        actorHorizontalGridTrack.dropCoin = false;
        actorHorizontalGridTrack.objectPoolName = objectPoolName;
        actorHorizontalGridTrack.Init();

        return actorHorizontalGridTrack;
    }
}
