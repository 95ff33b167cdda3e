/*
 * Bundles a score event: position, actor type, amount and its flags.
 */
using UnityEngine;

public struct AddScore {
    public Vector3 position;
    public ActorType actorType;
    public bool enemyProjectile;
    public int amount;
    public bool addScore;
    public bool multiplier;
}
