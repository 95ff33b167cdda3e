using UnityEngine;

/// <summary>
/// A static enemy that starts shielded and cycles shield and vulnerable states once the area stops
/// moving; the shield can only be broken with the power up.
/// </summary>
public class EnemyWithShield : EnemyBase
{
	private const string effectName = "TikiChangeStateEffect";
	
	#region Getters & Setters

	public PowerUpModel powerUpModel { private get; set; }
    public float changeStateSpeed { private get; set; }
	#endregion
	
	#region Editor Variables
	
	private bool visible = false;
	private GameObject effect;
    public GameObject enemy;
    public GameObject shield;
	
	#endregion

	/// <summary>
	/// Initializes this instance.
	/// </summary>
	public override void Init()
	{
        // Add the ending area listener
        Messenger.AddListener ("END_AREA_MOVEMENT", Enable);

		visible = false;
                
        dropCoin = false;

        shield.renderer.enabled = true;
        enemy.renderer.enabled = false;
		
		base.Init();
	}
	
	/// <summary>
	/// Enable this instance.
	/// </summary>
	public override void Enable() 
	{
		// The listener is removed first so that a repeated end-area message cannot start a second
		// cycle.
		RemoveEndAreaListener();
        StartCoroutine(DisappearAnimation());
	}	
	
	/// <summary>
	/// Disappears Between States.
	/// </summary>
	private System.Collections.IEnumerator DisappearAnimation()
	{
        // Waits between changeStateSpeed and changeStateSpeed + 1 seconds before each change.
        float random = Random.Range(changeStateSpeed, changeStateSpeed + 1f);
		
		yield return new WaitForSeconds(random);
		
		Vector3 position = new Vector3(0.6f, 0 , 0);
		
		// The effect is parented to the enemy so it follows it.
		effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);
		effect.transform.parent = transform;
		effect.transform.localPosition = position;
		effect.transform.localEulerAngles = Vector3.zero;

        // Play the spin effect
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.TikiTransformation);

        StartCoroutine(Disappear());
	}
	
	/// <summary>
	/// Disappear this instance.
	/// </summary>
	private System.Collections.IEnumerator Disappear()
	{
        yield return new WaitForSeconds(2f);

        // Flips the state after two seconds; from here on, visible being true means the enemy can
        // be hit and drops a coin.
        Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject);

        shield.renderer.enabled = visible;
        enemy.renderer.enabled = !visible;

		// DisappearAnimation and Disappear call each other, so the cycle keeps running until the
		// object is destroyed or disabled.
		visible = !visible;

        // Allow the player to get points from it
        dropCoin = visible;

        // Only switch shield on every second animation if only invisible on one at a time available
		StartCoroutine(DisappearAnimation());
	}
	
	/// <summary>
	/// Touched by the specified rockHammer.
	/// </summary>
	public override void Touched(Vector3 hitPoint)
	{
		if (!touched)
		{	
			if (visible)  // Visible when the shield is the enemy is vulnerable
			{
                base.Touched(hitPoint);
			} 
			else if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse) // Power up on then destory shield 
			{
                touched = true;

                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.RockHammerHit);
                Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
				
				base.ProjectileHit();
			}
		}
	}
		
	/// <summary>
	/// Monkeys the hit the projectile.
	/// </summary>
	public override void ProjectileHit()
	{
		// Only a hit while vulnerable counts; a hit on the shield clears touched so that a later
		// touch can still register.
		if (visible)
		{
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
			base.ProjectileHit();
		}
		else
		{
			// Shield was hit
			touched = false;
		}
	}
	
	/// <summary>
	/// Removes the end area listener.
	/// </summary>
	private void RemoveEndAreaListener()
	{
		if (Messenger.eventTable.ContainsKey("END_AREA_MOVEMENT"))
		{
			Messenger.RemoveListener ("END_AREA_MOVEMENT", Enable);
		}
	}

	/// <summary>
	/// Destroies the actor.
	/// </summary>
	public override void DestroyActor()
	{
        Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject);
        // The listener is removed in case the actor is destroyed before the area ever ended.
        RemoveEndAreaListener();
		
		// The change effect is returned to the pool only if it is still active.
		if(effect != null && effect.activeSelf)
		{
			ObjectPoolModel.instance.PoolObject(effect, effectName);
		}
        base.DestroyActor();    
	}
}
