using UnityEngine;

public class EnemyTotemPilla : ActorBase
{

    #region init
    public override void Init()
    {
        base.Init();
        // Touched is set so taps are ignored.
        touched = true; // THIS SO PLAYER CANNOT HIT IT WHEN IT'S IN THE AIR
    }
    #endregion

    #region ProjectileHit
    public override void ProjectileHit()
    {
         
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        PlayEffect(EffectType.TikiTotemSpikeHit, transform.position);
        base.DestroyActor();
    }
    #endregion
    
}
