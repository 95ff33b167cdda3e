/*
 * Actor contract: its GameObject, type, flags for touch, coin drop, scoring, firing and area
 * completion, and calls to enable, hit, score or destroy it.
 */
using UnityEngine;

public interface IActor
{
	GameObject GameObject { get; }

	ActorType actorType { get; set; }

	bool dropCoin { get; set; }

	bool touched { get; set; }

	bool destroy { get; set; }

	bool playDestroyEffect { get; set; }

	bool destroyOnAreaComplete { get; set; }

	bool canFire { get; set; }

	bool trapdoor { get; set; }

	bool addScore { get; set; }

	void Enable();

	void ProjectileHit();

	void HitAndScore();

	void DestroyActor();
}
