using UnityEngine;

namespace CannonBoss
{
    /// <summary>
    /// One step of the boss fight as a cannon plays it. CannonBossCannon picks the state from
    /// cannonBossModel.state; position is the cannon's and type the projectile it normally fires.
    /// </summary>
    public interface ICannonState
    {
        void Init(GameObject cannon, Vector3 position, CannonBossModel cannonBossModel, EnemyProjectileType type);

        void CannonBossProjectileMiss();
    }
}
