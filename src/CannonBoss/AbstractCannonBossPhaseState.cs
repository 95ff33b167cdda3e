using UnityEngine;

namespace CannonBoss
{
    /// <summary>
    /// A phase in which the cannons fire at the player. The phase is won when the boss projectile
    /// has reached the boss as often as the model's HitsNeeded: the boss is hurt and the fight
    /// moves on to its attack step. A miss starts the count again.
    /// </summary>
    public abstract class AbstractCannonBossPhaseState : ICannonBossState
    {
        private CannonBossModel cannonBossModel;
        private int hits;

        /// <summary>
        /// The idle animation also clears the dazed stars left from an attack step.
        /// </summary>
        public virtual void Init(GameObject cannonBoss, CannonBossModel cannonBossModel)
        {
            this.cannonBossModel = cannonBossModel;
            hits = 0;
            Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossIdle);
        }

        public void PlayerHitCannonBossProjectile()
        {
        }

        /// <summary>
        /// Sent each time the projectile reaches the boss, whether it is batted back or bursts.
        /// </summary>
        public void CannonBossProjectileHit()
        {
            hits++;
            if (hits >= cannonBossModel.HitsNeeded())
            {
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", HurtAudio());
                cannonBossModel.NextState();
            }
        }

        public void CannonBossProjectileMiss()
        {
            hits = 0;
        }

        public void Combo(int amount)
        {
        }

        protected abstract AudioType HurtAudio();
    }
}
