using UnityEngine;

namespace CannonBoss
{
    /// <summary>
    /// First phase: one hit wins it. The fight's cannon order is shuffled here, so each cannon
    /// fires the boss projectile in one phase.
    /// </summary>
    public class CannonBossStateOne : AbstractCannonBossPhaseState
    {
        public override void Init(GameObject cannonBoss, CannonBossModel cannonBossModel)
        {
            cannonBossModel.ReshuffleBossProjectileCannon();
            base.Init(cannonBoss, cannonBossModel);
        }

        protected override AudioType HurtAudio()
        {
            return AudioType.CannonBossHurt;
        }
    }
}
