/*
 * Runs the cannon boss fight as a state machine that moves through each phase and its attack-boss
 * state in turn, from FirstPhase to Complete, and gives per-phase tuning numbers. Every state
 * assignment broadcasts CANNON_BOSS_STATE_CHANGE through Messenger. A three-entry cannon order,
 * shuffled by ReshuffleBossProjectileCannon, decides which cannon's projectile becomes the boss
 * projectile in each phase.
 */
using System;
using UnityEngine;

    public class CannonBossModel {

        public readonly int attackBossStateTime = 10;

        private CannonBossState _state = CannonBossState.Complete;
        /// <summary>
        /// Indexes 0, 1 and 2 belong to the first, second and third phase. The array is shuffled in
        /// place, so this mapping changes after each reshuffle.
        /// </summary>
        private EnemyProjectileType[] cannonProjectileFireOrder = { EnemyProjectileType.CoconutBossLeft, EnemyProjectileType.CoconutBossMiddle, EnemyProjectileType.CoconutBossRight };

        public CannonBossState state
        {
            get { return _state; }
            // The broadcast happens even when the new state equals the old one.
            set
            {
                _state = value;
                Messenger.Broadcast("CANNON_BOSS_STATE_CHANGE");
            }
        }

        /// <summary>
        /// Advances one step: each phase goes to its attack-boss state, and each attack-boss state
        /// goes to the next phase. ThirdAttackBoss goes to Complete, and Complete stays where it
        /// is.
        /// </summary>
        public void NextState()
        {
            switch (state)
            {
                case CannonBossState.FirstPhase:
                    state = CannonBossState.FirstAttackBoss;
                    break;
                case CannonBossState.FirstAttackBoss:
                    state = CannonBossState.SecondPhase;
                    break;
                case CannonBossState.SecondPhase:
                    state = CannonBossState.SecondAttackBoss;
                    break;
                case CannonBossState.SecondAttackBoss:
                    state = CannonBossState.ThirdPhase;
                    break;
                case CannonBossState.ThirdPhase:
                    state = CannonBossState.ThirdAttackBoss;
                    break;
                case CannonBossState.ThirdAttackBoss:
                    state = CannonBossState.Complete;
                    break;
            }
        }

        //We hit the weakpoint of the tower.. to disalbe index so we can do attack boss states
        public void PreviousState()
        {
            // Steps an attack-boss state back to its own phase. Phases and Complete are left
            // unchanged.
            switch (state)
            {
                case CannonBossState.FirstAttackBoss:
                    state = CannonBossState.FirstPhase;
                    break;
                case CannonBossState.SecondAttackBoss:
                    state = CannonBossState.SecondPhase;
                    break;
                case CannonBossState.ThirdAttackBoss:
                    state = CannonBossState.ThirdPhase;
                    break;
            }
        }

        /// <summary>
        /// Phases need more hits as the fight goes on (1, 2, 3), and every other state returns 0.
        /// </summary>
        public int HitsNeeded()
        {
            switch (state)
            {
                case CannonBossState.FirstPhase:
                    return 1;
                case CannonBossState.SecondPhase:
                    return 2;
                case CannonBossState.ThirdPhase:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Speed falls 7, 6, 5 over the three phases and is 0 outside them.
        /// </summary>
        public int ProjectileSpeed()
        {
            switch (state)
            {
                case CannonBossState.FirstPhase:
                    return 7;
                case CannonBossState.SecondPhase:
                    return 6;
                case CannonBossState.ThirdPhase:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Target distance shrinks 25, 20, 15 across the phases and is 0 in any other state.
        /// </summary>
        public int CannonBossProjectileTargetDistance()
        {
            switch (state)
            {
                case CannonBossState.FirstPhase:
                    return 25;
                case CannonBossState.SecondPhase:
                    return 20;
                case CannonBossState.ThirdPhase:
                    return 15;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the entry of the phase before the current one. SecondPhase gives entry 0 (the
        /// first phase's cannon), ThirdPhase gives entry 1 and Complete gives entry 2. All other
        /// states give None.
        /// </summary>
        public EnemyProjectileType GetCannonWhereBossProjectileSpawned()
        {
            if (state == CannonBossState.SecondPhase)
            {
                return cannonProjectileFireOrder[0];
            }
            else if (state == CannonBossState.ThirdPhase)
            {
                return cannonProjectileFireOrder[1];
            }
            else if (state == CannonBossState.Complete)
            {
                return cannonProjectileFireOrder[2];
            }

            return EnemyProjectileType.None;
        }

        public void ReshuffleBossProjectileCannon()
        {
            // Knuth shuffle algorithm :: courtesy of Wikipedia :)
            for (int t = 0; t < cannonProjectileFireOrder.Length; t++) {
                EnemyProjectileType tmp = cannonProjectileFireOrder[t];
                // Range with int arguments excludes its maximum, so r runs from t to Length-1.
                // Swapping slot t with a slot at or after it makes each of the 3! = 6 orders
                // equally likely.
                int r = UnityEngine.Random.Range(t, cannonProjectileFireOrder.Length);
                cannonProjectileFireOrder[t] = cannonProjectileFireOrder[r];
                cannonProjectileFireOrder[r] = tmp;
            }
        }

        /// <summary>
        /// The state parameter hides the state property, so callers pass in the phase to test. A
        /// type that matches that phase's entry becomes CannonBoss, and any other type is returned
        /// unchanged. For example, with order {Right, Left, Middle} in SecondPhase, CoconutBossLeft
        /// becomes CannonBoss while CoconutBossMiddle is returned as is.
        /// </summary>
        public EnemyProjectileType GetProjectileType(EnemyProjectileType type, CannonBossState state)
        {
            if (state == CannonBossState.FirstPhase)
            {
                if (type == cannonProjectileFireOrder[0])
                {
                    return EnemyProjectileType.CannonBoss;
                }
            }
            else if (state == CannonBossState.SecondPhase)
            {
                if (type == cannonProjectileFireOrder[1])
                {
                    return EnemyProjectileType.CannonBoss;
                }
            }
            else if (state == CannonBossState.ThirdPhase)
            {
                if (type == cannonProjectileFireOrder[2])
                {
                    return EnemyProjectileType.CannonBoss;
                }
            }

            return type;
        }

    }
