/*
 * Player shot using ProjectileBase's curved flight at its default speed of 30 with a pooled smoke
 * trail, broadcasting PROJECTILE_HIT for the target on arrival.
 */
using UnityEngine;

public class PlayerCorkProjectile : ProjectileBase
{
    protected override GameObject SetSmokeTrailGameObject()
    {
        base.smokePoolName = "SmokeTrailEffect";
        return ObjectPoolModel.instance.GetObjectForType(base.smokePoolName, false);
    }

    protected override void ProjectileHit()
    {
        base.ProjectileHit();
        Messenger.Broadcast<GameObject>("PROJECTILE_HIT", base.currentTarget);
    }
}
