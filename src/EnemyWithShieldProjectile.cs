using UnityEngine;

/// <summary>
/// A projectile that cycles shield and vulnerable states; touching the shield without the power up
/// is ignored.
/// </summary>
public class EnemyWithShieldProjectile : EnemyProjectile
{
    private const string effectName = "TikiChangeStateEffect";
	
	#region Getters & Setters

	public PowerUpModel powerUpModel { private get; set; }
    public float changeStateSpeed { private get; set; }
	#endregion
	
	#region Editor Variables
	
    public GameObject enemy;
    public GameObject shield;
	
	private bool visible = false;
	private GameObject effect;

	#endregion
	
	/// <summary>
	/// Initializes this instance.
	/// </summary>
	public override void Init()
	{
		visible = false;
		
		shield.renderer.enabled = true;
		enemy.renderer.enabled = false;
		
		base.Init();
	}
	
	/// <summary>
	/// Enable this instance.
	/// </summary>
	public override void Enable() 
	{
		RemoveEndAreaListener();
		// Starts with Disappear rather than DisappearAnimation, so the first flip comes after two
		// seconds with no random wait and no change effect.
		StartCoroutine(Disappear());
	}	
	
	/// <summary>
	/// Disappears Between States.
	/// </summary>
	private System.Collections.IEnumerator DisappearAnimation()
	{
        // Waits between changeStateSpeed and changeStateSpeed + 1 seconds before each later
        // change.
        float random = Random.Range(changeStateSpeed, changeStateSpeed + 1f);
		
		yield return new WaitForSeconds(random);
		
		Vector3 position = new Vector3(0.6f, 0 , 0);
		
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

        PlayEffect(EffectType.TikiChangePoofEffect, transform.position);

        shield.renderer.enabled = visible;
		enemy.renderer.enabled = !visible;

		// From here on, visible being true means vulnerable: a coin drops and the enemy spins.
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
				// Shield was hit
				touched = false;
			}
		}
	}
	
	/// <summary>
	/// Destroies the actor.
	/// </summary>
	public override void DestroyActor()
	{
        Messenger.Broadcast<GameObject>("STOP_AUDIO", gameObject);

		// The change effect is returned to the pool only if it is still active.
		if(effect != null && effect.activeSelf)
		{
			ObjectPoolModel.instance.PoolObject(effect, effectName);
		}
        base.DestroyActor();    
	}
}
