/*
 * Rebound projectile with fixed limits in place of model values. It flies from startPosition at
 * the camera at a difficulty-based speed. A target marker shows between 2 and 20 units from the
 * player. A destroy request while the marker shows sends the projectile back toward startPosition
 * at speed 4. Two returns are needed: the first arrival back at startPosition sends the projectile
 * at the player again, and the second plays the boss-hit animation and ends it. A request without
 * the marker, or reaching the player, is a miss that broadcasts CANNON_BOSS_PROJECTILE_MISS.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemyReboundProjectile : EnemyProjectileBase
{
    /// <summary>
    /// Float, so halving keeps fractions; the rebound speed of 4 is passed as 2.
    /// </summary>
    private float speed;
    private TweenPosition towardPlayerTween;
    private TweenPosition towardBossTween;
    public GameObject bossProjectileGameObject;
    public GameObject targetGameObject;
    public List<int> speedList;
    /// <summary>
    /// Returns made by the player in this flight, compared with HITS_NEEDED each time the
    /// projectile reaches startPosition.
    /// </summary>
    private int hit;
    /// <summary>
    /// Becomes true only in DestroyObject; it blocks a second miss on a clear-all.
    /// </summary>
    private bool canDestroy;
    /// <summary>
    /// Marker state that decides whether a destroy request is a hit or a miss.
    /// </summary>
    private bool showTarget;
    /// <summary>
    /// Index into the rebound sounds; never reset except in Init.
    /// </summary>
    private int audioCount;
    private const float DISTANCE = 1.5f;
    /// <summary>
    /// Outer edge of the band in which the marker shows; the inner edge is 2 units.
    /// </summary>
    private const int TARGET_DISTANCE = 20;
    /// <summary>
    /// Returns needed; with 2, the first return bounces the projectile back and the second ends it.
    /// </summary>
    private const int HITS_NEEDED = 2;

    protected override void DestroyObject()
    {
        this.PlayDestroyedEffects();
        this.targetGameObject.SetActive(false);
        // Marks the projectile as finished before pooling, so CanBeDestroyed reports true and a
        // later clear-all does nothing.
        this.canDestroy = true;
        // Each tween component is reset and destroyed, so a reused instance starts with no
        // leftover movement.
        if (this.towardPlayerTween != null)
        {
            this.towardPlayerTween.Reset();
            UnityEngine.Object.Destroy(this.towardPlayerTween);
        }
        if (this.towardBossTween != null)
        {
            this.towardBossTween.Reset();
            UnityEngine.Object.Destroy(this.towardBossTween);
        }
        this.start = false;
        ObjectPoolModel.instance.PoolObject(base.gameObject, this.objectPoolName);
    }

    public override bool CanBeDestroyed()
    {
        return this.canDestroy;
    }

    private void DistanceBetweenPlayerAndBoss()
    {
        float distanceToPlayer = Vector3.Distance(this._transform.localPosition, this.endPosition);
        // For example, 10 units away shows the marker, while 25 or 1.5 units away hides it.
        if ((distanceToPlayer < TARGET_DISTANCE) && (distanceToPlayer > 2f))
        {
            // The marker, banner and lock-on sound happen once per approach.
            if (!this.touched && !this.showTarget)
            {
                this.showTarget = true;
                Messenger.Broadcast("DISPLAY_TAP_BANNER");
                ActorTargeted actorTargeted = new ActorTargeted {
                    actor = base.gameObject,
                    position = this._transform.position,
                    dropCoin = false
                };
                this.targetGameObject.SetActive(true);
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossMelonLockon);
            }
        }
        else
        {
            this.ResetTarget();
        }
    }

    public override void EnemyProjectileDestroyed(bool clearAll)
    {
        if (clearAll)
        {
            // A clear-all misses only projectiles that have not already been destroyed.
            if (!this.canDestroy)
            {
                this.MissBoss();
            }
        }
        else if (!this.touched && this.showTarget)
        {
            this.HitProjectile();
        }
        else if (!this.touched && !this.showTarget)
        {
            this.MissBoss();
        }
    }

    private void HitBoss()
    {
        // hit already includes this return. At 1 the projectile goes back toward the player; at 2
        // the boss is hit and the projectile is destroyed.
        if (this.hit < HITS_NEEDED)
        {
            base.PlayEffect(EffectType.EnemyHit, this._transform.position);
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CactusHit);
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLaugh);
            this.PlayReboundAudio();
            this.MoveProjectileTowardsPlayer();
        }
        else
        {
            base.PlayEffect(EffectType.TikiTotemSpikeHit, base.transform.position);
            Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossHit);
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossCannonsHit);
            base.EnemyProjectileDestroyed(false);
        }
        // Sent after every arrival at the boss, bounce or final.
        Messenger.Broadcast("CANNON_BOSS_PROJECTILE_HIT");
    }

    private void HitProjectile()
    {
        if (!this.touched)
        {
            Vector3 originalEffectPosition = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
            base.PlayEffect(EffectType.EnemyProjectileHit, originalEffectPosition);
            base.PlayEffect(EffectType.StaticDoubleHitEffect, originalEffectPosition);
            Messenger.Broadcast("CANNON_BOSS_PLAYER_HIT_PROJECTILE");
            this.ResetTarget();
            this.touched = true;
            // Fixed rebound speed regardless of difficulty.
            this.speed = 4f;
            this.hit++;
            this.PlayReboundAudio();
            // The reflect animation is skipped on the return that will end the projectile.
            if (this.hit < HITS_NEEDED)
            {
                Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossReflect);
            }
            // Returns toward startPosition, where UpdateDistance counts the arrival as reaching
            // the boss.
            this.towardBossTween = base.MoveProjectile(this.startPosition, this.speed / 2f);
        }
    }

    public override void Init()
    {
        base.Init();
        this._rotateTransform = this.bossProjectileGameObject.transform;
        // Pooled instances are reused, so speed, counters and flags are set afresh on each launch.
        this.speed = WorkOutSpeed.GetSpeed(this.speedList, this.difficultyModel.difficulty);
        this.targetGameObject.SetActive(false);
        this.hit = 0;
        this.audioCount = 0;
        this.canDestroy = false;
        this.showTarget = false;
        this._transform.localPosition = this.startPosition;
        // The player target is fixed at the camera's position when launched.
        this.endPosition = Camera.main.transform.localPosition;
        this.MoveProjectileTowardsPlayer();
    }

    private void MissBoss()
    {
        Messenger.Broadcast("CANNON_BOSS_PROJECTILE_MISS");
        Messenger.Broadcast("SPLAT_SCREEN_GREEN");
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLaugh);
        base.EnemyProjectileDestroyed(false);
    }

    private void MoveProjectileTowardsPlayer()
    {
        // Clears touched so the new approach can be targeted and returned again.
        this.touched = false;
        this.start = true;
        this.towardPlayerTween = base.MoveProjectile(this.endPosition, this.speed / 2f);
    }

    private void PlayDestroyedEffects()
    {
        base.PlayEffect(EffectType.EnemyProjectileHit, base.transform.position);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoconutSlice);
    }

    private void PlayReboundAudio()
    {
        AudioType type;
        // Counts 0 to 4 play rebound sounds 1 to 5, and later counts play the cannons-hit sound.
        switch (this.audioCount)
        {
            case 0:
                type = AudioType.CannonBossMelonRebound1;
                break;

            case 1:
                type = AudioType.CannonBossMelonRebound2;
                break;

            case 2:
                type = AudioType.CannonBossMelonRebound3;
                break;

            case 3:
                type = AudioType.CannonBossMelonRebound4;
                break;

            case 4:
                type = AudioType.CannonBossMelonRebound5;
                break;

            default:
                type = AudioType.CannonBossCannonsHit;
                break;
        }
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", type);
        this.audioCount++;
    }

    private void ResetTarget()
    {
        if (this.showTarget)
        {
            this.showTarget = false;
            this.targetGameObject.SetActive(false);
        }
    }

    protected override void UpdateDistance()
    {
        // Within 1.5 units of the player, the projectile laughs and ends as a miss.
        bool reachedTarget = Distance.IsWithinDistance(this._transform.localPosition, this.endPosition, DISTANCE);
        if (reachedTarget)
        {
            Messenger.Broadcast<GameObject>("ENEMY_PROJECTILE_HIT_PLAYER", base.gameObject);
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLaugh);
            this.MissBoss();
        }
        // A returning projectile within 1.5 units of startPosition has reached the boss.
        if (this.touched)
        {
            reachedTarget = Distance.IsWithinDistance(this._transform.localPosition, this.startPosition, DISTANCE);
            if (reachedTarget)
            {
                this.HitBoss();
            }
        }
        // Checked again because HitBoss may have just cleared touched by sending the projectile
        // back.
        if (!this.touched)
        {
            this.DistanceBetweenPlayerAndBoss();
        }
    }

    public DifficultyModel difficultyModel
    {
        private get;
        set;
    }
}
