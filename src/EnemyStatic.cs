using UnityEngine;

/// <summary>
/// One-hit enemy (also the baboon): the first hit kills it.
/// </summary>
public class EnemyStatic : EnemyBase
{
    public override void ProjectileHit()
    {
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
        base.ProjectileHit();
    }
}
