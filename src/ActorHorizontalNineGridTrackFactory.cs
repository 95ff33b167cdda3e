/*
 * Builds a horizontal grid-track actor from the pool and hands it a fixed table of nine x
 * positions, -4 to 4, before initialising it.
 */
using UnityEngine;

public class ActorHorizontalNineGridTrackFactory : IActorFactory {
    /// <summary>
    /// There is one array per factory, and each track this factory creates receives that same
    /// instance, so a change made through any track shows in all of them.
    /// </summary>
    private float[] xpos = new float[] { -4f, -3f, -2f, -1f, 0f, 1f, 2f, 3f, 4f };

    public IActor Create(ActorData actorData) {
        string objectPoolName = "HorizontalNineGridTrack";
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
