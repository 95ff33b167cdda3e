using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    /// <summary>
    /// The boss is dazed after losing a phase: the cannon targets show, and the player has the
    /// model's attackBossStateTime seconds to hit all three cannons in one swipe. That costs the
    /// boss a life and the fight moves on; when time runs out the boss recovers, angry, and the
    /// phase is played again.
    /// </summary>
    public class CannonBossStateAttackBoss : ICannonBossState
    {
        private const int CANNONS = 3;

        private CannonBossModel cannonBossModel;
        private bool attacking;
        private int attack;

        public void Init(GameObject cannonBoss, CannonBossModel cannonBossModel)
        {
            this.cannonBossModel = cannonBossModel;
            attacking = true;
            attack++;
            Messenger.Broadcast<bool>("SET_CANNON_TARGETS_ACTIVE", true);
            Messenger.Broadcast("DISPLAY_SWIPE_BANNER");
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossDazed);
            Coroutiner.StartCoroutine(AttackTime(attack));
        }

        public void PlayerHitCannonBossProjectile()
        {
        }

        public void CannonBossProjectileHit()
        {
        }

        public void CannonBossProjectileMiss()
        {
        }

        /// <summary>
        /// The boss plays the sound of its last life itself when the fight is complete.
        /// </summary>
        public void Combo(int amount)
        {
            if (attacking && amount >= CANNONS)
            {
                attacking = false;
                Messenger.Broadcast<bool>("SET_CANNON_TARGETS_ACTIVE", false);
                if (cannonBossModel.state == CannonBossState.FirstAttackBoss)
                {
                    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLife1);
                }
                else if (cannonBossModel.state == CannonBossState.SecondAttackBoss)
                {
                    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLife2);
                }
                cannonBossModel.NextState();
            }
        }

        /// <summary>
        /// A timer left from an earlier attack step does nothing.
        /// </summary>
        private IEnumerator AttackTime(int thisAttack)
        {
            yield return new WaitForSeconds(cannonBossModel.attackBossStateTime);
            if (attacking && thisAttack == attack)
            {
                attacking = false;
                Messenger.Broadcast<bool>("SET_CANNON_TARGETS_ACTIVE", false);
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossFailPhase);
                cannonBossModel.PreviousState();
                // After the phase's own idle, so the boss stays angry.
                Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossAngry);
            }
        }
    }
}
