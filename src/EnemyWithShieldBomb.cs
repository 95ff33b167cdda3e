/*
 * Runs an enemy that swaps between a shield bomb and an exposed enemy on a repeating timer.
 * Touching the shield ends the game unless the bomb-and-shield power-up or the tutorial is active.
 * END_AREA_MOVEMENT triggers Enable, which starts two coroutines that call each other.
 * DisappearAnimation waits, then shows a pooled transformation effect and plays lava audio.
 * Disappear waits 2 seconds, swaps renderers, and flips visible and dropCoin. Power-up start and
 * finish broadcasts switch the shield's effect and texture between ice and fire.
 */
using UnityEngine;
using System.Collections;

public class EnemyWithShieldBomb : EnemyBase
{    
    #region variables
    private const string effectName = "TikiChangeStateEffect";
    private bool visible;
    private bool fireEffect = true;
    private GameObject effect;
    #endregion
    
    #region public variables
    public TutorialModel tutorialModel { private get; set; }
    public PowerUpModel powerUpModel { private get; set; }
    public AreaModel areaModel { private get; set; }
    public float changeStateSpeed { private get; set; }
    public GameObject shield;
    public GameObject enemy;
    public GameObject flameEffect;
    public GameObject iceEffect;
    public Texture hammerTexture;
    public Texture fireTexture;
    #endregion
    
    #region init
    public override void Init()
    {
        // Enable runs only when the area movement ends; the listener is removed again in Enable
        // and DestroyActor.
        Messenger.AddListener("END_AREA_MOVEMENT", Enable);
        // Starts with the shield shown and the enemy hidden, so visible refers to the enemy.
        visible = false;
        dropCoin = false;
        shield.renderer.enabled = true;
        enemy.renderer.enabled = false;
        base.Init();
        Messenger.AddListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_START", DisplayIceEffect);
        Messenger.AddListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH", DisplayFireEffect);
        // Coroutiner runs the end-of-frame setup instead of this component's own StartCoroutine.
        Coroutiner.StartCoroutine(InitEndOfFrame());
    }

    IEnumerator InitEndOfFrame()
    {
        yield return new WaitForEndOfFrame();
        // Turning the current effect off before changing fireEffect lets the old effect be
        // switched off before the new one is switched on. DisplayIceEffect and DisplayFireEffect
        // use the same order.
        SetFlameEffect(false);
        if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        {
            fireEffect = false;
        }
        else
        {
            fireEffect = true;
        }
        SetFlameEffect(true);
    }
    #endregion
    
    #region Enable
    public override void Enable()
    {
        RemoveEndAreaListener();
        StartCoroutine(DisappearAnimation());
    }

    IEnumerator DisappearAnimation()
    {
        // Inclusive float range: between changeStateSpeed and one second more.
        var random = UnityEngine.Random.Range(changeStateSpeed, changeStateSpeed+1);
        yield return new WaitForSeconds(random);
        Vector3 position = new Vector3(0.6f, 0, 0);
        // A new pooled effect is taken on each pass; only the one held in effect is returned in
        // DestroyActor.
        effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);
        effect.transform.parent = transform;
        effect.transform.localPosition = position;
        effect.transform.localEulerAngles = Vector3.zero; 
        Messenger.Broadcast<AudioType, GameObject>("PLAY_STOPPABLE_AUDIO", AudioType.TikiTransformationLava, gameObject);
        // dropCoin is set from the state before the swap, then updated again in Disappear after
        // visible flips.
        dropCoin = visible;
        StartCoroutine(Disappear());
    }

    IEnumerator Disappear()
    {
        yield return new WaitForSeconds(2);
        PlayEffect(EffectType.TikiChangePoofEffect, transform.position);
        Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject);
        // Uses visible before it flips: an exposed enemy turns back into the shield, and a shield
        // turns into the enemy.
        shield.renderer.enabled = visible;
        enemy.renderer.enabled = !visible;
        // The flame or ice effect is shown only while the shield is up.
        SetFlameEffect(visible);
        visible = !visible;
        dropCoin = visible;
        StartCoroutine(DisappearAnimation());
    }
    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        if (!touched)
        {
            if (visible)
            {
                base.Touched(hitPoint);
            }
            else
            {
                // With the power-up a shield touch destroys the bomb: touched is set and the base
                // hit runs directly, skipping this class's ProjectileHit checks.
                if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
                {
                    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.RockHammerHit);
                    Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
                    touched = true;
                    base.ProjectileHit();
                }
                else if (tutorialModel.playTutorial)
                {
                    Messenger.Broadcast("TUTORIAL_STEP_TEN_LAVA_BOMB");
                    Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.LavaTouch);
                    PlayEffect(EffectType.EnemyHit, transform.position);
                }
                else
                {
                    GameOver();
                }
            }
        }
    }
    #endregion
    
    #region Hit
    public override void ProjectileHit()
    {
        // Before any touch, a hit counts if the enemy renderer is on or the power-up is active.
        // Otherwise a hit on the shield is ignored.
        if (!touched && (enemy.renderer.enabled || powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse))
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
            base.ProjectileHit();
        }

        else if (touched)
        {
            if (visible)
            {
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
                base.ProjectileHit();
            }
            else
            {
                GameOver();
            }
        }
    }
    #endregion

    #region GameOver
    void GameOver()
    {
        // Unity's null comparison also treats a destroyed shield as null, so game over is skipped
        // once the shield is gone.
        if (shield != null)
        {
            Messenger.Broadcast("REDUCE_SCORE_NEEDED_TO_END_AREA");
            Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.ShieldBomb);
            DestroyActor();
        }
    }
    #endregion  
    
    #region Remove
    void RemoveEndAreaListener()
    {
        if (Messenger.eventTable.ContainsKey("END_AREA_MOVEMENT"))
        {
            Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
        }
    }
    #endregion
    
    #region Destroy Visuals

    void DisplayIceEffect()
    {
        SetFlameEffect(false);
        fireEffect = false;
        SetFlameEffect(true);
    }

    void DisplayFireEffect()
    {
        SetFlameEffect(false);
        fireEffect = true;
        SetFlameEffect(true);
    }

    void SetFlameEffect(bool value)
    {
        // fireEffect chooses which effect the value applies to, and the shield texture is set even
        // when the effect is being turned off.
        if (fireEffect && flameEffect != null)
        {
            flameEffect.SetActive(value);
            shield.renderer.material.mainTexture = fireTexture;
        }
        if (!fireEffect && iceEffect != null)
        {
            iceEffect.SetActive(value);
            shield.renderer.material.mainTexture = hammerTexture;
        }
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        if (!destroy)
        {
            // A shield destroyed by the power-up gets a rock hit effect.
            if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse && !visible)
            {
                PlayEffect(EffectType.RockHitEffect, transform.position);
            }
            if (Messenger.eventTable.ContainsKey("POWER_UP_DESTROY_BOMB_AND_SHIELD_START"))
            {
                Messenger.RemoveListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_START", DisplayIceEffect);
            }

            if (Messenger.eventTable.ContainsKey("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH"))
            {
                Messenger.RemoveListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH", DisplayFireEffect);
            }
            
            Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject);
            RemoveEndAreaListener();
            SetFlameEffect(false);
            // The effect is handed back to the pool only while it is still active.
            if (effect != null && effect.activeSelf)
            {
                ObjectPoolModel.instance.PoolObject(effect, effectName);
            }
            base.DestroyActor();
        }
    }    
    #endregion
}
