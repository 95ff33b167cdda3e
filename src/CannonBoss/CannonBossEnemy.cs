using UnityEngine;
using System.Collections;

namespace CannonBoss
{
    /// <summary>
    /// The boss drives its phase behaviour through ICannonBossState objects chosen from
    /// cannonBossModel.state and forwards messenger events to the current state.
    /// </summary>
    public class CannonBossEnemy : ActorBase
    {
        private const int BOSS_MARKER_RED_ROTATE_Y = 113;
        private const int BOSS_MARKER_GREEN_ROTATE_Y = 293;

        #region Getters & Setters

        public CannonBossModel cannonBossModel { private get; set; }
        public ComboModel comboModel { private get; set; }
        public PlayerProjectileModel playerProjectileModel { private get; set; }

        #endregion

        #region Editor Variables

        public GameObject bossBase; // The boss base
        public GameObject bossCharacter; // The boss character
        public GameObject dazedStars;
        public GameObject leftCannon; // The left cannon
        public GameObject leftCannonTarget; // The left cannon target
        public GameObject leftMarker; // The markers that rotate on the sides of the boss
        public GameObject middleCannon; // The middle cannon
        public GameObject middleCannonTarget; // The middle cannon target
        public GameObject middleMarker;
        public GameObject rightCannon; // The right cannon
        public GameObject rightCannonTarget; // The right cannon target
        public GameObject rightMarker;

        /** The scene has two cameras, one positioned for the boss and the other for the player.
         * The cameras cannot be switched easily otherwise there is a flash of black between
         * where the cameras are switched. To allow the player and camera views to be on the same scene
         * the camera must be zoomed in on the boss character. These positions are for the rotation of the
         * markers.
        **/
        private Vector3 leftMarkerRed = new Vector3(3, 113, 60);
        /// <summary>
        /// The green rotations differ from the red ones only in z, by about 1255 to 1262 degrees.
        /// </summary>
        private Vector3 leftMarkerGreen = new Vector3(3, 113, -1202);
        private Vector3 middleMarkerRed = new Vector3(3.4f, 113f, 88.4f);
        private Vector3 middleMarkerGreen = new Vector3(3.4f, 113f, -1167f);
        private Vector3 rightMarkerRed = new Vector3(340f, 101.7f, 126f);
        private Vector3 rightMarkerGreen = new Vector3(340f, 101.7f, -1138f);

        private ICannonBossState cannonBossState;

        private CannonBossStateOne firstState;
        private CannonBossStateTwo secondState;
        private CannonBossStateThree thirdState;
        private CannonBossStateAttackBoss attackBossState;

        private CannonBossAnimations cannonBossAnimations;

        #endregion

        /// <summary>
        /// Add listeners, set the camera and start the boss.
        /// </summary>
        public override void Init()
        {
            // The phase is reset to FirstPhase on every Init so that a reused boss starts over.
            base.Init();
            cannonBossModel.state = CannonBossState.FirstPhase;

            // Cannon targets
            SetCannonTargetsActive(false);

            // Markers
            SetMarkers();     

            // Animations
            AnimationInit();

            Messenger.AddListener("END_AREA_MOVEMENT", Enable);
            Messenger.AddListener("CANNON_BOSS_STATE_CHANGE", StateChange);
            Messenger.AddListener("CANNON_BOSS_PLAYER_HIT_PROJECTILE", PlayerHitCannonBossProjectile);
            Messenger.AddListener("CANNON_BOSS_PROJECTILE_HIT", CannonBossProjectileHit);
            Messenger.AddListener("CANNON_BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
            Messenger.AddListener<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", PlayAnimation);
            Messenger.AddListener<bool>("SET_CANNON_TARGETS_ACTIVE", SetCannonTargetsActive);
            Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", GameOverHit);

            Messenger.AddListener("TOUCH_ENDED", Combo); // Counts the players combo

            // This broadcast is sent after the PlayAnimation listener is added so that it reaches
            // this boss.
            Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossIdle);

            // Mark the boss as touched
            touched = true;

            // Start the camera
            StartCoroutine(ZoomCameraIn());
        }

        /// <summary>
        /// Animations the init.
        /// </summary>
        private void AnimationInit()
        {
            if (cannonBossAnimations == null)
            {
                cannonBossAnimations = new CannonBossAnimations();
            }

            cannonBossAnimations.Init(bossCharacter);
        }

        /// <summary>
        /// Zooms the camera in.
        /// </summary>
        private IEnumerator ZoomCameraIn()
        {
            yield return new WaitForSeconds(3);
            Messenger.Broadcast("BOSS_ZOOM_CAMERA");
            Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossIntro);
        }

        /// <summary>
        /// Enable the boss enemy.
        /// </summary>
        public override void Enable()
        {
            SetState();
        }

        /// <summary>
        /// Sets the state.
        /// </summary>
        private void SetState()
        {
            // The state objects are created once and kept across later Enable calls.
            if (firstState == null)
            {
                firstState = new CannonBossStateOne();
                secondState = new CannonBossStateTwo();
                thirdState = new CannonBossStateThree();
                attackBossState = new CannonBossStateAttackBoss();
            }

            StateChange();
        }

        /// <summary>
        /// State change.
        /// </summary>
        private void StateChange()
        {
            // Markers turn green before the switch, so even the Complete state updates the marker
            // for the last cannon.
            TurnMarkers();

            switch (cannonBossModel.state)
            {
                case CannonBossState.FirstPhase:
                    cannonBossState = firstState;
                    break;
                case CannonBossState.SecondPhase:
                    cannonBossState = secondState;
                    break;
                case CannonBossState.ThirdPhase:
                    cannonBossState = thirdState;
                    break;
                case CannonBossState.FirstAttackBoss:
                case CannonBossState.SecondAttackBoss:
                case CannonBossState.ThirdAttackBoss:
                    cannonBossState = attackBossState;
                    break;
                case CannonBossState.Complete:
                    BossComplete();
                    // It returns here so that no state Init runs for Complete.
                    return; // Ready to leave the level
            }

            // cannonBossState is null until Enable first runs, so the forwarding handlers below
            // assume a phase has started.
            cannonBossState.Init(gameObject, cannonBossModel);
        }

        /// <summary>
        /// Player hit the cannon boss projectile.
        /// </summary>
        private void PlayerHitCannonBossProjectile()
        {
            cannonBossState.PlayerHitCannonBossProjectile();
        }

        /// <summary>
        /// Cannon boss projectile hits the target.
        /// </summary>
        private void CannonBossProjectileHit()
        {
            cannonBossState.CannonBossProjectileHit();
        }

        /// <summary>
        /// Cannon boss projectile misses.
        /// </summary>
        private void CannonBossProjectileMiss()
        {
            cannonBossState.CannonBossProjectileMiss();
        }

        /// <summary>
        /// Sets the markers.
        /// </summary>
        private void SetMarkers()
        {
            leftMarker.transform.localEulerAngles = leftMarkerRed;
            middleMarker.transform.localEulerAngles = middleMarkerRed;
            rightMarker.transform.localEulerAngles = rightMarkerRed;
        }

        /// <summary>
        /// Plays the animation.
        /// </summary>
        private void PlayAnimation(CannonBossAnimation animation)
        {
            cannonBossAnimations.PlayAnimation(animation);

            // The dazed stars show only during the hit animation and are hidden for every other
            // animation.
            if (animation == CannonBossAnimation.BossHit)
            {
                dazedStars.SetActive(true);
            }
            else
            {
                dazedStars.SetActive(false);
            }
        }

        /// <summary>
        /// Turns the markers.
        /// </summary>
        private void TurnMarkers()
        {
            // Only the marker for the cannon that spawned the last projectile turns green; the
            // others keep their rotation.
            EnemyProjectileType projectileType = cannonBossModel.GetCannonWhereBossProjectileSpawned();

            if (projectileType == EnemyProjectileType.CoconutBossLeft)
            {
                leftMarker.transform.localEulerAngles = leftMarkerGreen;
            }
            else if (projectileType == EnemyProjectileType.CoconutBossMiddle)
            {
                middleMarker.transform.localEulerAngles = middleMarkerGreen;
            }
            else if (projectileType == EnemyProjectileType.CoconutBossRight)
            {
                rightMarker.transform.localEulerAngles = rightMarkerGreen;
            }
        }

        /// <summary>
        /// Combo this instance.
        /// </summary>
        private void Combo()
        {
            // Touches that end before the first phase are ignored.
            if(cannonBossState != null)
			{
            	int amount = comboModel.GetComboAmount();
            	
				cannonBossState.Combo(amount);
			}
        }

        /// <summary>
        /// Boss is complete.
        /// </summary>
        private void BossComplete()
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLife3);
            Messenger.Broadcast("BOSS_ZOOM_CAMERA");
            Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossOutro);
            StartCoroutine(Destroy());
        }

        /// <summary>
        /// Sets the cannon targets active.
        /// </summary>
        /// <param name="value"><c>true</c> If the targets are active.</param> 
        private void SetCannonTargetsActive(bool value)
        {
            leftCannonTarget.SetActive(value);
            middleCannonTarget.SetActive(value);
            rightCannonTarget.SetActive(value);
        }

        /// <summary>
        /// Player hit a game over.
        /// </summary>
        private void GameOverHit(GameOverReason reason)
        {
            Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject); // Stop the boss audio
        }

        /// <summary>
        /// Destroy the boss.
        /// </summary>
        private IEnumerator Destroy()
        {
            // The boss is removed three seconds after the outro starts, and only then are the
            // listeners taken off.
            yield return new WaitForSeconds(3);
            SetCannonTargetsActive(false);
            Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.BossDefeatEffect, transform.position);
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossRemoved);
            Messenger.Broadcast("DESTROY_ALL_ENEMY_PROJECTILES");

            Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
            Messenger.RemoveListener("CANNON_BOSS_STATE_CHANGE", StateChange);
            Messenger.RemoveListener("CANNON_BOSS_PLAYER_HIT_PROJECTILE", PlayerHitCannonBossProjectile);
            Messenger.RemoveListener("CANNON_BOSS_PROJECTILE_HIT", CannonBossProjectileHit);
            Messenger.RemoveListener("CANNON_BOSS_PROJECTILE_MISS", CannonBossProjectileMiss);
            Messenger.RemoveListener<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", PlayAnimation);
            Messenger.RemoveListener<bool>("SET_CANNON_TARGETS_ACTIVE", SetCannonTargetsActive);
            Messenger.RemoveListener<GameOverReason>("GAME_OVER_HIT", GameOverHit);
            Messenger.RemoveListener("TOUCH_ENDED", Combo);

            HitAndScore();
        }
    }
}
