using UnityEngine;

/// <summary>
/// Toggles between a shielded state and a vulnerable state; while shielded, a touch or a touched
/// projectile hit ends the game unless the destroy-bombs-and-shields power up is active.
/// </summary>
public class EnemyWithShieldBombProjectile : EnemyProjectile
{
	private const string effectName = "TikiChangeStateEffect";
	
	#region Getters & Setters
	
	public PowerUpModel powerUpModel { private get; set; }
	public AreaModel areaModel { private get; set; }
    public float changeStateSpeed { private get; set; }
	#endregion
	
	#region Editor Variables
	
	private bool visible = false;
    private bool fireEffect = true;
	private GameObject effect;
    public GameObject enemy;
    public GameObject shield;
    public GameObject flameEffect; // Fire for the shield
    public GameObject iceEffect; // Ice for timestop
	public Texture hammerTexture;
	public Texture fireTexture;
	
	#endregion
	
	/// <summary>
	/// Initializes this instance.
	/// </summary>
	public override void Init()
	{
        // Every instance starts shielded: the shield renderer shows, the enemy renderer is hidden
        // and no coin drops.
        visible = false;
        dropCoin = false;

        shield.renderer.enabled = true;
        enemy.renderer.enabled = false;
		
		base.Init();
		
		// Add listeners for powerups destorying the bombs and shields, must be done once
		Messenger.AddListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_START", DisplayIceEffect);
		// These listeners are added on every Init and only removed in DestroyActor, so the two
		// must stay paired or the handlers stack up across reuse.
		Messenger.AddListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH", DisplayFireEffect);

        // Runs through Coroutiner rather than this component, so the deferred setup still happens
        // if this object is not yet active.
        Coroutiner.StartCoroutine(InitEndOfFrame());
	}
	
    /// <summary>
    /// Inits the end of the frame.
    /// </summary>
    /// <returns>The end of frame.</returns>
	private System.Collections.IEnumerator InitEndOfFrame()
	{
		// Waiting a frame lets powerUpModel be assigned and the power up state settle before the
		// effect is chosen.
		yield return new WaitForEndOfFrame();
		
		// Turn off flame effect stops it turning off when getting power up
		SetFlameEffect(false);
		
		// Ine the effect starts off frozen
		if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
		{
			// When the power up is already active the shield starts with the ice look instead of
			// fire.
			fireEffect = false;
		} 
		else 
		{
			fireEffect = true;
		}
		
		// The flame effect must come on
		SetFlameEffect(true);
		// SetFlameEffect acts only on the effect matching fireEffect, so it is turned off before
		// the flag changes and back on after it.
		yield break;
	}

	/// <summary>
	/// Enable this instance.
	/// </summary>
	public override void Enable() 
	{
		// Starts the shield/vulnerable cycle; the end-area listener is removed so this only starts
		// once.
		StartCoroutine(DisappearAnimation());
		RemoveEndAreaListener();
	}

	/// <summary>
	/// Disappears Between States.
	/// </summary>
	private System.Collections.IEnumerator DisappearAnimation()
	{
        // Waits between changeStateSpeed and changeStateSpeed + 1 seconds, for example 2 to 3
        // seconds when changeStateSpeed is 2.
        float random = Random.Range(changeStateSpeed, changeStateSpeed + 1f);
		
		yield return new WaitForSeconds(random);
		
		Vector3 position = new Vector3(0.6f, 0 , 0);
		
        // Get the effect
		effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);
		
		// The change effect is parented to this enemy so it follows the enemy's movement.
		effect.transform.parent = transform;
		effect.transform.localPosition = position;
		effect.transform.localEulerAngles = Vector3.zero;

        // Play the spin effect
        Messenger.Broadcast<AudioType, GameObject>("PLAY_STOPPABLE_AUDIO", AudioType.TikiTransformationLava, gameObject);

        // While the change effect plays, the coin drop still matches the state being left.
        dropCoin = visible;

        StartCoroutine(Disappear());
	}
	
	/// <summary>
	/// Disappear this instance.
	/// </summary>
	private System.Collections.IEnumerator Disappear()
	{
		// The change takes two seconds after the effect appears, and only then does the state
		// flip.
		yield return new WaitForSeconds(2f);
		
		// Play the end efffect
        PlayEffect(EffectType.TikiChangePoofEffect, transform.position);
        Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject);

        // The renderers take the old value of visible, so a shielded enemy becomes vulnerable and
        // a vulnerable one becomes shielded.
        shield.renderer.enabled = visible;
        enemy.renderer.enabled = !visible;

        // The flame shows only while shielded, so it follows the state being entered, which is the
        // old value of visible.
        SetFlameEffect(visible);

		// From here on, visible being true means the enemy is vulnerable and can drop a coin.
		visible = !visible;

        dropCoin = visible;

		if(visible)
		{
            // Spin the enemy
            spin = true;
        }
        
		// Only switch shield on every second animation if only invisible on one at a time available
		StartCoroutine(DisappearAnimation());
	}
	
	/// <summary>
	/// Touched by the specified rockHammer.
	/// </summary>
	public override void Touched(Vector3 hitPoint)
	{
		// A touch counts only once per instance.
		if (!touched)
		{	
			if (visible)  // Visible when the shield is the enemy is vulnerable
			{
				base.Touched(hitPoint);
			} 
			else if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse) // Power up on then destory shield 
			{
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.RockHammerHit);
            	Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
				
				touched = true;
				base.ProjectileHit();
			} 
			else
			{
				// Touching the shield without the power up ends the game.
				GameOver();
			}
		}
	}
	
	/// <summary>
	/// Monkeys the hit the projectile.
	/// </summary>
	public override void ProjectileHit()
	{
        if (!touched)
		{
			// Before a touch, a hit only counts while the enemy is showing or the power up is
			// active; otherwise it is ignored.
			if (enemy.renderer.enabled || powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
			{
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
				base.ProjectileHit();
			}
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
                // After a touch, a hit that lands while shielded ends the game.
                GameOver();
            }
        }
	}

    /// <summary>
    /// Game over if touched, causes bomb touch, ignores the destroyBombsAndShields.
    /// </summary>
    private void GameOver()
    {
        // Acts only while the shield reference still exists.
        if (shield != null)
        {
            Messenger.Broadcast("REDUCE_SCORE_NEEDED_TO_END_AREA");
            Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.ShieldBomb);
            DestroyActor();
        }
    }
	
	/// <summary>
	/// Displays the ice effect.
	/// </summary>
	private void DisplayIceEffect()
	{
		SetFlameEffect(false);
		fireEffect = false;
		SetFlameEffect(true);
	}
	
	/// <summary>
	/// Displays the fire effect.
	/// </summary>
	private void DisplayFireEffect()
	{
		SetFlameEffect(false);
		fireEffect = true;
		SetFlameEffect(true);
    }
	
	/// <summary>
	/// Sets the flame effect.
	/// </summary>
	/// <param name="value">If set to <c>true</c> value.</param>
	private void SetFlameEffect(bool value)
	{
		// Only one of flame or ice is toggled, chosen by fireEffect, and the shield texture
		// changes to match it.
		if (fireEffect && flameEffect != null)
		{
			flameEffect.SetActive(value);
			
			// Shield colour change
			shield.renderer.material.mainTexture = fireTexture;
		}
		
		if (!fireEffect && iceEffect != null)
		{
			iceEffect.SetActive(value);
			
			// Shield colour change
			shield.renderer.material.mainTexture = hammerTexture;
		}
	}

	/// <summary>
	/// Destroies the actor.
	/// </summary>
	public override void DestroyActor()
	{
		// The destroy flag keeps the cleanup from running twice.
		if(!destroy)
		{
            // Plays the rock hit effect only when the power up breaks a shield, not when a
            // vulnerable enemy dies.
            if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse && !visible)
			{
				PlayEffect(EffectType.RockHitEffect, transform.position);
            }
			
			// Each listener is removed only if its event is still registered in the messenger.
			if (Messenger.eventTable.ContainsKey("POWER_UP_DESTROY_BOMB_AND_SHIELD_START"))
			{
				Messenger.RemoveListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_START", DisplayIceEffect);
			}
			
			if (Messenger.eventTable.ContainsKey("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH"))
			{
				Messenger.RemoveListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH", DisplayFireEffect);
			}

            Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject);

			SetFlameEffect(false);

			// The change effect goes back to the pool only if it is still active.
			if(effect != null && effect.activeSelf)
			{
				ObjectPoolModel.instance.PoolObject(effect, effectName);
			}

			base.DestroyActor();
		}
	}
}
