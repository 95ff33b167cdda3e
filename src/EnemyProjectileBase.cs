/*
 * Base behaviour for enemy projectiles. Init caches transforms and arms the projectile; from then
 * on Update spins it on the chosen axes and calls the subclass's UpdateDistance each frame.
 * Subclasses can move it with a linear position tween. Destroying it pools the object under
 * objectPoolName, requests score at its position, and broadcasts the destruction.
 */
using UnityEngine;

public abstract class EnemyProjectileBase : MonoBehaviour, IEnemyProjectile {
	/// <summary>
	/// Used in degrees per second per enabled axis; at 60 frames per second that is 5 degrees per
	/// frame.
	/// </summary>
	const float ROTATION_SPEED = 300f;
	
	public bool rotateX, rotateY, rotateZ;
	/// <summary>
	/// Reset to false by Init and set true when DestroyObject pools the object.
	/// </summary>
	public bool destroyed;
	
	protected Transform _transform;
	protected Transform _rotateTransform;
	protected bool touched;
	protected bool start;
	
	/// <summary>
	/// Pool key used by DestroyObject, so it must be set before the projectile is destroyed.
	/// </summary>
	public string objectPoolName {	protected get;  set;	}
	public Vector3 startPosition { get; set; }
	public Vector3 endPosition { get; set; }
	

	/// <summary>
	/// Nothing happens in Update until this runs, because start stays false until then; it also
	/// resets the flags for reuse from the pool.
	/// </summary>
	public virtual void Init () {
		_transform = transform;
		_rotateTransform = transform;
		touched = false;
		start = true; 
		destroyed = false;
	}
	
	public virtual void Update () {
		if(start) {
			
			// UpdateDistance runs every frame after Init even when no rotation axis is set.
			if(rotateX || rotateY || rotateZ) {
				Rotate ();
			}
			
			UpdateDistance ();
		}
	}
	
	void Rotate () {
		// Scaling by Time.deltaTime keeps the spin rate independent of frame rate.
		var rotateSpeed = ROTATION_SPEED * Time.deltaTime;
		float x = rotateX ? rotateSpeed : 0;
		float y = rotateY ? rotateSpeed : 0;
		float z = rotateZ ? rotateSpeed : 0;
		
		var rotation = new Vector3(x, y, z);
		_rotateTransform.Rotate(rotation);
	}

	protected abstract void UpdateDistance();
	
	/// <summary>
	/// Each call adds a new TweenPosition component that moves from the current local position to
	/// position over duration seconds, and returns it to the caller.
	/// </summary>
	protected TweenPosition MoveProjectile (Vector3 position, float duration) {
		var tweenPosition = gameObject.AddComponent<TweenPosition>();
		tweenPosition.ignoreTimeScale = false;
		tweenPosition.from = _transform.localPosition;
		tweenPosition.to = position;
		tweenPosition.method = UITweener.Method.Linear;
		
		tweenPosition.duration = duration;
		tweenPosition.enabled = true;
		tweenPosition.style = UITweener.Style.Once;
		
		// Keys at (0,0) and (1,1) make the curve run from start to end over the tween's time.
		tweenPosition.animationCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f) });
		tweenPosition.Reset();
		tweenPosition.Play(true);
		
		return tweenPosition;
	}
	
	/// <summary>
	/// Order: pool the object, request score, then announce the destruction.
	/// </summary>
	public virtual void EnemyProjectileDestroyed (bool clearAll = false) {
		DestroyObject ();
		AddScore ();
		Messenger.Broadcast("ENEMY_PROJECTILE_DESTROYED");
	}
	
	/// <summary>
	/// Requests enemy-projectile score at the current position with no multiplier.
	/// </summary>
	protected void AddScore () {
		var info = new AddScore();
		info.position = transform.position;
		info.enemyProjectile = true;
		info.addScore = true;
		info.multiplier = false;
		Messenger.Broadcast("CALCULATE_SCORE", info);
	}
	
	public void PlayEffect (EffectType effectType, Vector3 position, Vector3 rotation = default(Vector3)) {
		Messenger.Broadcast("PLAY_EFFECT_ROTATION", effectType, position, rotation);
	}
	
	/// <summary>
	/// DestroyEnemyProjectileCommand reads this to decide whether to remove the projectile from the
	/// model.
	/// </summary>
	public virtual bool CanBeDestroyed () {
		return true;
	}
	
	protected virtual void DestroyObject () {
		destroyed = true;
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}
}
