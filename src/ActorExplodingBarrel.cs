/*
 * A barrel that explodes when hit: it broadcasts EXPLODING_HIT with its position, plays its sound,
 * scores and passes the hit to the base. Its target child starts hidden and then follows
 * SET_CANNON_TARGETS_ACTIVE broadcasts.
 */
using UnityEngine;

public class ActorExplodingBarrel : ActorBase
{
	public GameObject barrelTarget;

	public override void Init()
	{
		base.Init();
		this.SetTargetsActive(false);
		Messenger.AddListener<bool>("SET_CANNON_TARGETS_ACTIVE", this.SetTargetsActive);
	}

	private void SetTargetsActive(bool value)
	{
		this.barrelTarget.SetActive(value);
	}

	public override void ProjectileHit()
	{
		Messenger.Broadcast<Vector3>("EXPLODING_HIT", base.transform.localPosition);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ExplodingBarrel);
		this.AddScore();
		base.ProjectileHit();
	}

	public override void DestroyActor()
	{
		// The destroy flag stops a second run from removing the listener again and replaying the
		// effect.
		if (!this.destroy)
		{
			Messenger.RemoveListener<bool>("SET_CANNON_TARGETS_ACTIVE", this.SetTargetsActive);
			this.SetTargetsActive(false);
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
			this.PlayEffect(EffectType.ExplodingBarrel, position);
			base.DestroyActor();
		}
	}
}
