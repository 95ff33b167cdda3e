/*
 * A cactus that plays its hit effect and sound while not destroyed. A touch counts as a projectile
 * hit and also scores.
 */
using UnityEngine;

public class ActorShakingCactus : ActorBase
{
	public override void Touched(Vector3 hitPoint)
	{
		touched = true;
		ProjectileHit();
		AddScore();
	}

	public override void ProjectileHit()
	{
		if (!destroy)
		{
			PlayEffect(EffectType.CactusHit, base.transform.position);
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CactusHit);
		}
		base.ProjectileHit();
	}
}
