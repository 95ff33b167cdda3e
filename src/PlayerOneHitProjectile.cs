/*
 * Player shot that flies at speed 20, spins about z each frame before the base movement runs, and
 * broadcasts PROJECTILE_HIT for its target on arrival.
 */
using UnityEngine;

public class PlayerOneHitProjectile : ProjectileBase
{
    private float rotationSpeed = 2000f;

    public override void Init()
    {
        base.speed = 20f;
        base.Init();
    }

    protected override void ProjectileHit()
    {
        base.ProjectileHit();
        Messenger.Broadcast<GameObject>("PROJECTILE_HIT", base.currentTarget);
    }

    private void Rotate()
    {
        if (this._transform != null)
        {
            // Scaled by frame time: 2000 degrees per second is about 33 degrees a frame at 60 fps.
            float spinAngle = this.rotationSpeed * Time.deltaTime;
            Vector3 spin = new Vector3 {
                z = -spinAngle
            };
            this._transform.Rotate(spin);
        }
    }

    protected override GameObject SetSmokeTrailGameObject()
    {
        base.smokePoolName = "SmokeTrailEffect";
        return ObjectPoolModel.instance.GetObjectForType(base.smokePoolName, false);
    }

    public override void Update()
    {
        this.Rotate();
        base.Update();
    }
}
