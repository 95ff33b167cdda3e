using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    /// <summary>
    /// A cannon in one of the fight's phases: a moment after the phase starts, and again after
    /// each miss of the boss projectile, it fires. The cannon the model picked for the phase fires
    /// the boss projectile; the others fire their own lane's coconut.
    /// </summary>
    public abstract class AbstractCannonPhaseState : ICannonState
    {
        private CannonBossModel cannonBossModel;
        private Vector3 position;
        private EnemyProjectileType type;
        private CannonBossState phase;
        private int volley;

        public void Init(GameObject cannon, Vector3 position, CannonBossModel cannonBossModel, EnemyProjectileType type)
        {
            this.cannonBossModel = cannonBossModel;
            this.position = position;
            this.type = type;
            phase = cannonBossModel.state;
            Fire();
        }

        public void CannonBossProjectileMiss()
        {
            Fire();
        }

        private void Fire()
        {
            volley++;
            Coroutiner.StartCoroutine(FireAfterDelay(volley));
        }

        /// <summary>
        /// A later volley, or a change of state during the wait, cancels the shot.
        /// </summary>
        private IEnumerator FireAfterDelay(int thisVolley)
        {
            yield return new WaitForSeconds(FireDelay());
            if (thisVolley == volley && cannonBossModel.state == phase)
            {
                Messenger.Broadcast<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", cannonBossModel.GetProjectileType(type, phase), position);
            }
        }

        /// <summary>
        /// Seconds from the start of the phase, or a miss, to the shot.
        /// </summary>
        protected abstract float FireDelay();
    }
}
