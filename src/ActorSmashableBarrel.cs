using UnityEngine;

/// <summary>
/// Barrel that scores and breaks when hit.
/// </summary>
public class ActorSmashableBarrel : ActorBase
{
	protected virtual AudioType smashAudio
	{
		get { return AudioType.BarrelSmash; }
	}

	public override void ProjectileHit()
	{
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", smashAudio);
		this.AddScore();
		base.ProjectileHit();
	}

	public override void DestroyActor()
	{
		// The destroy check keeps the effect from playing twice.
		if (!this.destroy)
		{
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
			this.PlayEffect(EffectType.BarrelHit, position);
			base.DestroyActor();
		}
	}
}
