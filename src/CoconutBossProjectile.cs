/*
 * Launches a boss coconut from startPosition toward a point at or beside the camera, chosen by
 * enemyProjectileType, at half the model's projectile speed. Within 1.5 units of that point, it
 * broadcasts a player hit and clears start. DestroyObject plays the burst effects, removes the
 * tween and then defers to the base class.
 */
using System;
using UnityEngine;

public class CoconutBossProjectile : EnemyProjectileBase
{
    private int speed;
    private TweenPosition tween;
    private const float DISTANCE = 1.5f;

    protected override void DestroyObject()
    {
        this.PlayDestroyedEffects();
        if (this.tween != null)
        {
            this.tween.Reset();
            UnityEngine.Object.Destroy(this.tween);
        }
        this.start = false;
        base.DestroyObject();
    }

    private void EndPosition()
    {
        Vector3 cameraPosition = Camera.main.transform.localPosition;
        Vector3 position = Vector3.zero;
        // Left and right lanes sit 0.45 units either side of the camera in x; a camera at x 0
        // gives lanes at −0.45, 0 and 0.45.
        float offset = 0.45f;
        // Any other projectile type leaves the end point at Vector3.zero.
        switch (this.enemyProjectileType)
        {
            case EnemyProjectileType.CoconutBossLeft:
                position = new Vector3(cameraPosition.x - offset, cameraPosition.y, cameraPosition.z);
                break;

            case EnemyProjectileType.CoconutBossMiddle:
                position = cameraPosition;
                break;

            case EnemyProjectileType.CoconutBossRight:
                position = new Vector3(cameraPosition.x + offset, cameraPosition.y, cameraPosition.z);
                break;
        }
        this.endPosition = position;
    }

    public override void Init()
    {
        base.Init();
        this.speed = this.cannonBossModel.ProjectileSpeed();
        this._transform.localPosition = this.startPosition;
        this.EndPosition();
        // speed is an int, so halving rounds down; a speed of 5 gives 2.
        this.tween = base.MoveProjectile(this.endPosition, this.speed / 2);
    }

    private void PlayDestroyedEffects()
    {
        base.PlayEffect(EffectType.EnemyProjectileHit, base.transform.position);
        base.PlayEffect(EffectType.CoconutExplodeLeft, base.transform.position);
        base.PlayEffect(EffectType.CoconutExplodeRight, base.transform.position);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoconutSlice);
    }

    protected override void UpdateDistance()
    {
        bool reachedPlayer = Distance.IsWithinDistance(this._transform.localPosition, this.endPosition, DISTANCE);
        if (reachedPlayer)
        {
            Messenger.Broadcast<GameObject>("ENEMY_PROJECTILE_HIT_PLAYER", base.gameObject);
            this.start = false;
        }
    }

    public CannonBossModel cannonBossModel
    {
        private get;
        set;
    }

    public EnemyProjectileType enemyProjectileType
    {
        get;
        set;
    }

    public TutorialModel tutorialModel
    {
        private get;
        set;
    }
}
