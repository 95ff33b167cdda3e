using UnityEngine;

/// <summary>
/// Enemy that throws enemyProjectileType from where it stands. Once enabled (directly, or by
/// END_AREA_MOVEMENT when its area arrives) it waits, spins a full turn with a tornado effect and
/// throws, while canFire allows it. The work is done in Update, so a disabled component neither
/// waits nor throws; subclasses that override Update or Enable run their own cycle and set spin to
/// throw.
/// </summary>
public class EnemyProjectile : EnemyBase
{
	/// <summary>
	/// Degrees per second, so a spin takes half a second.
	/// </summary>
	private const float SPIN_SPEED = 720f;
	private const float THROW_WAIT = 3f;

	private bool throwing;
	private float throwTime;
	private float spinAngle;

	public EnemyProjectileType enemyProjectileType { protected get; set; }
	public TileGridModel tileGridModel { protected get; set; }

	protected bool spin;

	/// <summary>
	/// World position of the tornado effect; zero means it is taken from the enemy's position at
	/// the next spin.
	/// </summary>
	protected Vector3 spinEffectPosition;

	public override void Init()
	{
		throwing = false;
		spin = false;
		spinAngle = 0;
		spinEffectPosition = Vector3.zero;
		Messenger.AddListener("END_AREA_MOVEMENT", Enable);
		base.Init();
	}

	public override void Enable()
	{
		RemoveEndAreaListener();
		throwing = true;
		throwTime = Time.time + Random.Range(THROW_WAIT, THROW_WAIT + 1f);
	}

	public virtual void Update()
	{
		if (throwing && !spin && canFire && Time.time >= throwTime)
		{
			spin = true;
		}

		if (spin)
		{
			Spin();
		}
	}

	private void Spin()
	{
		if (spinAngle == 0)
		{
			if (spinEffectPosition == Vector3.zero)
			{
				spinEffectPosition = new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z);
			}
			PlayEffect(EffectType.ProjectileTornado, spinEffectPosition);
		}

		float step = SPIN_SPEED * Time.deltaTime;
		spinAngle += step;
		transform.Rotate(0, step, 0);

		// The last step is turned back past 360, so the enemy faces the way it started.
		if (spinAngle >= 360f)
		{
			transform.Rotate(0, 360f - spinAngle, 0);
			spinAngle = 0;
			spin = false;
			Throw();
		}
	}

	private void Throw()
	{
		throwTime = Time.time + Random.Range(THROW_WAIT, THROW_WAIT + 1f);
		if (canFire && enemyProjectileType != EnemyProjectileType.None)
		{
			Messenger.Broadcast<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", enemyProjectileType, transform.position);
		}
	}

	protected void RemoveEndAreaListener()
	{
		if (Messenger.eventTable.ContainsKey("END_AREA_MOVEMENT"))
		{
			Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
		}
	}

	public override void DestroyActor()
	{
		if (!destroy)
		{
			throwing = false;
			spin = false;
			RemoveEndAreaListener();
		}
		base.DestroyActor();
	}
}
