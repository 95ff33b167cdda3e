using UnityEngine;

namespace CannonBoss
{
    /// <summary>
    /// While the boss is dazed the cannons hold fire and turn their barrels round to face it, to be
    /// set off by the player. ResetCannon turns a barrel back before a later phase.
    /// </summary>
    public class CannonStateAttackBoss : ICannonState
    {
        private Transform cannonTransform;
        private Vector3 phaseRotation;
        private bool turned;

        public void Init(GameObject cannon, Vector3 position, CannonBossModel cannonBossModel, EnemyProjectileType type)
        {
            if (!turned)
            {
                cannonTransform = cannon.transform;
                phaseRotation = cannonTransform.localEulerAngles;
                cannonTransform.localEulerAngles = phaseRotation + new Vector3(0, 180f, 0);
                turned = true;
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossBarrelRotate);
            }
        }

        public void CannonBossProjectileMiss()
        {
        }

        public void ResetCannon()
        {
            if (turned)
            {
                cannonTransform.localEulerAngles = phaseRotation;
                turned = false;
            }
        }
    }
}
