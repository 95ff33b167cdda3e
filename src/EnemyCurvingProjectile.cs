/*
 * Flies a banana or coconut projectile from startPosition to the camera's position at launch, at a
 * speed WorkOutSpeed picks from speedList for the current difficulty. When destroyed, it plays a
 * burst and a slice sound that match its type, and tells the tutorial when a banana is sliced
 * while the tutorial plays. On reaching the player, it normally broadcasts a player hit. During
 * the tutorial it instead destroys itself and sends a tutorial message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemyCurvingProjectile : EnemyProjectileBase
{
    private float speed;
    /// <summary>
    /// Candidate speeds; WorkOutSpeed.GetSpeed picks one for the current difficulty in Init.
    /// </summary>
    public List<int> speedList;
    private const float DISTANCE = 1.5f;
    private TweenPosition tween;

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

    public override void Init()
    {
        base.Init();
        this._transform.localPosition = this.startPosition;
        this.speed = WorkOutSpeed.GetSpeed(this.speedList, this.difficultyModel.difficulty);
        this.endPosition = Camera.main.transform.localPosition;
        // Float division here, so a speed of 5 becomes 2.5.
        this.tween = base.MoveProjectile(this.endPosition, this.speed / 2f);
    }

    private void PlayDestroyedEffects()
    {
        Vector3 effectPosition = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
        base.PlayEffect(EffectType.EnemyProjectileHit, effectPosition);
        if (this.enemyProjectileType == EnemyProjectileType.Banana)
        {
            base.PlayEffect(EffectType.BananaExplodingLeft, base.transform.position, base.transform.eulerAngles);
            base.PlayEffect(EffectType.BananaExplodingRight, base.transform.position, base.transform.eulerAngles);
            // The tutorial message is sent only when a tutorial model is set and the tutorial is
            // playing.
            if ((this.tutorialModel != null) && this.tutorialModel.playTutorial)
            {
                Messenger.Broadcast("TUTORIAL_STEP_NINE_BANANA");
            }
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.BananaSlice);
        }
        else if (this.enemyProjectileType == EnemyProjectileType.Coconut)
        {
            base.PlayEffect(EffectType.CoconutExplodeLeft, base.transform.position);
            base.PlayEffect(EffectType.CoconutExplodeRight, base.transform.position);
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoconutSlice);
        }
    }

    protected override void UpdateDistance()
    {
        bool reachedPlayer = Distance.IsWithinDistance(this._transform.localPosition, this.endPosition, DISTANCE);
        // Within 1.5 units of the player, the outcome depends on whether the tutorial is playing.
        if (reachedPlayer && !this.tutorialModel.playTutorial)
        {
            Messenger.Broadcast<GameObject>("ENEMY_PROJECTILE_HIT_PLAYER", base.gameObject);
            this.start = false;
        }
        else if (reachedPlayer && this.tutorialModel.playTutorial)
        {
            this.DestroyObject();
            Messenger.Broadcast("TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER");
        }
    }

    public DifficultyModel difficultyModel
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
