/*
 * Drives one cannon of the cannon boss by handing its behaviour to a state object chosen from the
 * shared CannonBossModel's phase. Messenger events control it. END_AREA_MOVEMENT builds the states
 * and picks one. CANNON_BOSS_STATE_CHANGE re-picks the state from the model and re-runs its Init
 * with this cannon's object, position, model and projectile type. CANNON_BOSS_PROJECTILE_MISS is
 * forwarded to the current state. cannonBossModel must be set before these messages arrive, since
 * the handlers read it. When the model reports Complete, the cannon drops its state and
 * unsubscribes.
 */
namespace CannonBoss
{
    using UnityEngine;

    public class CannonBossCannon : ActorBase
    {
        /// <summary>
        /// Current state, chosen in StateChange; null before the first END_AREA_MOVEMENT and after
        /// Complete.
        /// </summary>
        private ICannonState cannonBossState;
        private CannonStateOne firstState;
        private CannonStateTwo secondState;
        private CannonStateThree thirdState;
        private CannonStateAttackBoss attackBossState;
        public EnemyProjectileType type;

        public CannonBossModel cannonBossModel
        {
            private get;
            set;
        }

        public override void Init()
        {
            Messenger.AddListener("END_AREA_MOVEMENT", this.Enabled);
            Messenger.AddListener("CANNON_BOSS_STATE_CHANGE", this.StateChange);
            Messenger.AddListener("CANNON_BOSS_PROJECTILE_MISS", this.CannonBossProjectileMiss);
            this.addToTileGrid = false;
            base.Init();
        }

        private void CannonBossProjectileMiss()
        {
            this.cannonBossState.CannonBossProjectileMiss();
        }

        private void Destroy()
        {
            this.cannonBossState = null;
            Messenger.RemoveListener("END_AREA_MOVEMENT", this.Enable);
            Messenger.RemoveListener("END_AREA_MOVEMENT", this.Enabled);
            Messenger.RemoveListener("CANNON_BOSS_STATE_CHANGE", this.StateChange);
            Messenger.RemoveListener("CANNON_BOSS_PROJECTILE_MISS", this.CannonBossProjectileMiss);
        }

        public override void DestroyActor()
        {
            // The destroy flag makes the barrel-hit effect play once per state, and StateChange
            // clears it for the next state.
            if (!this.destroy)
            {
                Vector3 effectPosition = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
                this.PlayEffect(EffectType.CannonBossBarrelHitEffect, effectPosition);
                this.destroy = true;
            }
        }

        private void Enabled()
        {
            this.SetState();
        }

        /// <summary>
        /// Plays the barrel sound and adds score before the base class handles the hit.
        /// </summary>
        public override void ProjectileHit()
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ExplodingBarrel);
            this.AddScore();
            base.ProjectileHit();
        }

        private void SetState()
        {
            // The four states are built on the first call only and reused by every later state
            // change.
            if (this.firstState == null)
            {
                this.firstState = new CannonStateOne();
                this.secondState = new CannonStateTwo();
                this.thirdState = new CannonStateThree();
                this.attackBossState = new CannonStateAttackBoss();
            }
            this.StateChange();
        }

        private void StateChange()
        {
            // Each of the three phases resets the attack-boss cannon first, so it starts fresh the
            // next time it is used.
            if ((this.cannonBossModel.state == CannonBossState.FirstPhase) || ((this.cannonBossModel.state == CannonBossState.SecondPhase) || (this.cannonBossModel.state == CannonBossState.ThirdPhase)))
            {
                this.attackBossState.ResetCannon();
            }
            switch (this.cannonBossModel.state)
            {
                case CannonBossState.FirstPhase:
                    this.cannonBossState = this.firstState;
                    break;

                case CannonBossState.SecondPhase:
                    this.cannonBossState = this.secondState;
                    break;

                case CannonBossState.ThirdPhase:
                    this.cannonBossState = this.thirdState;
                    break;

                // All three attack-boss phases share the single CannonStateAttackBoss instance.
                case CannonBossState.FirstAttackBoss:
                case CannonBossState.SecondAttackBoss:
                case CannonBossState.ThirdAttackBoss:
                    this.cannonBossState = this.attackBossState;
                    break;

                // Destroy drops the state and listeners; returning here skips the flag reset and
                // Init below.
                case CannonBossState.Complete:
                    this.Destroy();
                    return;
            }
            // Clearing touched and destroy lets the cannon be touched and destroyed again in the
            // new state.
            this.touched = false;
            this.destroy = false;
            this.cannonBossState.Init(base.gameObject, base.transform.position, this.cannonBossModel, this.type);
        }

        /// <summary>
        /// Touches reach the base class only in the three attack-boss phases and are ignored in the
        /// regular phases.
        /// </summary>
        public override void Touched(Vector3 hitPoint)
        {
            if (((this.cannonBossModel.state == CannonBossState.FirstAttackBoss) || (this.cannonBossModel.state == CannonBossState.SecondAttackBoss)) || (this.cannonBossModel.state == CannonBossState.ThirdAttackBoss))
            {
                base.Touched(hitPoint);
            }
        }
    }
}
