using UnityEngine;

/// <summary>
/// Wall: it can be targeted, but a hit only plays the rock effect and leaves it standing.
/// </summary>
public class ActorBlockedHit : ActorBase
{
	public override void ProjectileHit()
	{
		PlayEffect(EffectType.RockHitEffect, base.transform.position);
	}
}
