/*
 * Shared hit and removal behaviour for enemies. A projectile hit scores and plays a hit effect
 * only if the enemy is not already being destroyed. Removal can play a disappear effect 0.1 units
 * above the enemy before the base removal runs.
 */
using UnityEngine;

public abstract class EnemyBase : ActorBase, IActor
{
    public override void DestroyActor()
    {
        if (base.playDestroyEffect)
        {
            Vector3 effectPosition = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
            this.PlayEffect(EffectType.EnemyDisappear, effectPosition);
        }
        base.DestroyActor();
    }

    public override void ProjectileHit()
    {
        if (!base.destroy)
        {
            this.HitAndScore();
            Vector3 effectPosition = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
            this.PlayEffect(EffectType.EnemyHit, effectPosition);
        }
    }
}
