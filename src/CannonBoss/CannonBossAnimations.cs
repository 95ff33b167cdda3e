using UnityEngine;

namespace CannonBoss
{
    /// <summary>
    /// Plays the boss character's animation clips, which are named as the CannonBossAnimation
    /// values.
    /// </summary>
    public class CannonBossAnimations
    {
        private GameObject bossCharacter;

        public void Init(GameObject bossCharacter)
        {
            this.bossCharacter = bossCharacter;
        }

        public void PlayAnimation(CannonBossAnimation animation)
        {
            bossCharacter.animation.Play(animation.ToString());
        }
    }
}
