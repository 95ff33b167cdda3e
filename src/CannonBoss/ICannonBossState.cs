using UnityEngine;

namespace CannonBoss
{
    /// <summary>
    /// One step of the boss fight as the boss plays it. CannonBossEnemy picks the state from
    /// cannonBossModel.state and forwards the fight's messages to it.
    /// </summary>
    public interface ICannonBossState
    {
        void Init(GameObject cannonBoss, CannonBossModel cannonBossModel);

        void PlayerHitCannonBossProjectile();

        void CannonBossProjectileHit();

        void CannonBossProjectileMiss();

        void Combo(int amount);
    }
}
