/*
 * Player bomb shot that follows ProjectileBase's curved flight at speed 20 with a pooled smoke
 * trail. On arrival it broadcasts an explosion effect, a barrel sound, EXPLODING_HIT at the
 * target's local position and PROJECTILE_HIT for the target.
 */
using UnityEngine;

public class PlayerBombProjectile : ProjectileBase
{
    protected override GameObject SetSmokeTrailGameObject()
    {
        base.smokePoolName = "SmokeTrailEffect";
        return ObjectPoolModel.instance.GetObjectForType(base.smokePoolName, false);
    }

    public override void Init()
    {
        // Set before base.Init, which turns distance into flight time using speed.
        base.speed = 20f;
        base.Init();
    }

    protected override void ProjectileHit()
    {
        // The effect point is taken before base.ProjectileHit runs, 0.2 units above the bomb.
        Vector3 effectPosition = new Vector3(base.transform.position.x, base.transform.position.y + 0.2f, base.transform.position.z);
        base.ProjectileHit();
        Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.BombPowerUpExplosion, effectPosition);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ExplodingBarrel);
        Messenger.Broadcast<Vector3>("EXPLODING_HIT", base.currentTarget.transform.localPosition);
        Messenger.Broadcast<GameObject>("PROJECTILE_HIT", base.currentTarget);
    }

    public ActorModel actorModel
    {
        private get;
        set;
    }

    public IGenerateAreaModel generateAreaModel
    {
        private get;
        set;
    }
}
