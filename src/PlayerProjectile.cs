using UnityEngine;

/// <summary>
/// A queued player shot: the actor it is aimed at and the kind of projectile that flies.
/// </summary>
public class PlayerProjectile
{
	public ActorTargeted actorTargeted;
	public PlayerProjectileType projectileType;
}
