/*
 * Flies a boss projectile from its startPosition toward the camera and lets the player send it
 * back. While the projectile approaches within the model's target distance, but more than 2 units
 * away, a target marker shows. A destroy request while the marker shows counts as a player hit and
 * reverses the projectile toward startPosition. A request with no marker counts as a miss. Each
 * arrival back at startPosition is compared with cannonBossModel.HitsNeeded: short of it, the
 * projectile is sent at the player again; otherwise the boss takes the hit. A miss or reaching the
 * player broadcasts CANNON_BOSS_PROJECTILE_MISS. DestroyObject returns the projectile to its pool.
 */
using System;
using UnityEngine;

public class CannonBossProjectile : EnemyProjectileBase
{
    /// <summary>
    /// MoveProjectile receives half of this value using int division, so a model speed of 5 becomes
    /// 2 and the rebound speed of 4 becomes 2.
    /// </summary>
    private int speed;
    private TweenPosition towardPlayerTween;
    private TweenPosition towardBossTween;
    public GameObject bossProjectileGameObject;
    public GameObject targetGameObject;
    /// <summary>
    /// Player returns during this flight, counted in HitProjectile and compared with HitsNeeded.
    /// </summary>
    private int hit;
    /// <summary>
    /// Set only in DestroyObject. CanBeDestroyed reports it, and a clear-all request skips the miss
    /// once it is set.
    /// </summary>
    private bool canDestroy;
    /// <summary>
    /// True while the target marker shows; it decides whether a destroy request is a hit or a miss.
    /// </summary>
    private bool showTarget;
    /// <summary>
    /// Selects the rebound sound and keeps counting across every rebound of one flight.
    /// </summary>
    private int audioCount;
    private const float DISTANCE = 1.5f;

    protected override void DestroyObject()
    {
        this.PlayDestroyedEffects();
        this.targetGameObject.SetActive(false);
        this.canDestroy = true;
        // Both tweens are reset and their components destroyed, so nothing keeps moving the object
        // once it is back in the pool.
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
        // For example, if the model returns 20, the marker shows between 2 and 20 units from the
        // player and is hidden outside that band, including the last 2 units.
        if ((distanceToPlayer < this.cannonBossModel.CannonBossProjectileTargetDistance()) && (distanceToPlayer > 2f))
        {
            // showTarget limits the banner, marker and lock-on sound to once per approach.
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
            // On a clear-all, a projectile not yet destroyed is treated as a miss.
            if (!this.canDestroy)
            {
                this.MissBoss();
            }
        }
        else if (!this.touched && this.showTarget)
        {
            // Requests while the projectile is already returning (touched) fall through both
            // branches and are ignored.
            this.HitProjectile();
        }
        else if (!this.touched && !this.showTarget)
        {
            this.MissBoss();
        }
    }

    private void HitBoss()
    {
        // hit was already incremented in HitProjectile. With HitsNeeded 2, the first return sends
        // the projectile back at hit 1, and the second return ends it as a boss hit at hit 2.
        if (this.hit < this.cannonBossModel.HitsNeeded())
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
        // Sent on every return to the boss, whether or not it was the last.
        Messenger.Broadcast("CANNON_BOSS_PROJECTILE_HIT");
    }

    private void HitProjectile()
    {
        // The touched guard stops one return from being counted twice.
        if (!this.touched)
        {
            Vector3 originalEffectPosition = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
            base.PlayEffect(EffectType.EnemyProjectileHit, originalEffectPosition);
            base.PlayEffect(EffectType.StaticDoubleHitEffect, originalEffectPosition);
            Messenger.Broadcast("CANNON_BOSS_PLAYER_HIT_PROJECTILE");
            this.ResetTarget();
            this.touched = true;
            this.speed = 4;
            this.hit++;
            this.PlayReboundAudio();
            // The reflect animation plays only when this return will not be the final one.
            if (this.hit < this.cannonBossModel.HitsNeeded())
            {
                Messenger.Broadcast<CannonBossAnimation>("CANNON_BOSS_PLAY_ANIMATION", CannonBossAnimation.BossReflect);
            }
            // Heads to startPosition, where UpdateDistance detects the arrival at the boss.
            this.towardBossTween = base.MoveProjectile(this.startPosition, this.speed / 2);
        }
    }

    public override void Init()
    {
        base.Init();
        this._rotateTransform = this.bossProjectileGameObject.transform;
        // Counters and flags are reset here because pooled instances are reused.
        this.speed = this.cannonBossModel.ProjectileSpeed();
        this.targetGameObject.SetActive(false);
        this.hit = 0;
        this.audioCount = 0;
        this.canDestroy = false;
        this.showTarget = false;
        this._transform.localPosition = this.startPosition;
        // The target is the camera position at launch; later camera moves do not change it.
        this.endPosition = Camera.main.transform.localPosition;
        this.MoveProjectileTowardsPlayer();
    }

    private void MissBoss()
    {
        // CannonBossCannon forwards this message to its current state.
        Messenger.Broadcast("CANNON_BOSS_PROJECTILE_MISS");
        Messenger.Broadcast("SPLAT_SCREEN_GREEN");
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLaugh);
        base.EnemyProjectileDestroyed(false);
    }

    private void MoveProjectileTowardsPlayer()
    {
        // Clearing touched lets the next approach show the marker and be hit again.
        this.touched = false;
        this.start = true;
        this.towardPlayerTween = base.MoveProjectile(this.endPosition, this.speed / 2);
    }

    private void PlayDestroyedEffects()
    {
        base.PlayEffect(EffectType.EnemyProjectileHit, base.transform.position);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoconutSlice);
    }

    private void PlayReboundAudio()
    {
        // audioCount values 0 to 4 select rebound sounds 1 to 5, and any value from 5 on plays the
        // cannons-hit sound.
        AudioType type;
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
        // Coming within 1.5 units of the player's end point plays the laugh and ends the flight as
        // a miss.
        bool reachedTarget = Distance.IsWithinDistance(this._transform.localPosition, this.endPosition, DISTANCE);
        if (reachedTarget)
        {
            Messenger.Broadcast<GameObject>("ENEMY_PROJECTILE_HIT_PLAYER", base.gameObject);
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossLaugh);
            this.MissBoss();
        }
        // While returning, coming within 1.5 units of startPosition counts as reaching the boss.
        if (this.touched)
        {
            reachedTarget = Distance.IsWithinDistance(this._transform.localPosition, this.startPosition, DISTANCE);
            if (reachedTarget)
            {
                this.HitBoss();
            }
        }
        // touched is read again because HitBoss may have cleared it by sending the projectile back
        // this frame.
        if (!this.touched)
        {
            this.DistanceBetweenPlayerAndBoss();
        }
    }

    public CannonBossModel cannonBossModel
    {
        private get;
        set;
    }
}
