/*
 * Base component for pooled game actors. Init resets the per-use flags and registers the object
 * with the tile grid. The destroy path broadcasts coin, type and object events, then hands the
 * object back to the object pool. An actor is hit through Touched, which broadcasts once per life,
 * through ProjectileHit, or through HitAndScore, which adds score and destroys the actor a frame
 * later. The destroy and hitAndScore flags make repeated destruction a no-op, and only Init clears
 * them again.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("")]
public class ActorBase : MonoBehaviour, IActor
{
	/// <summary>
	/// Must be set before DestroyActor runs, because it is the key passed to PoolObject.
	/// </summary>
	public string objectPoolName { private get; set; }

	public ActorType actorType { get; set; }

	public Vector3 coinOffset { private get; set; }

	public bool dropCoin { get; set; }

	public bool touched { get; set; }

	public bool destroy { get; set; }

	public bool playDestroyEffect { get; set; }

	public bool destroyOnAreaComplete { get; set; }

	private bool _canFire = true;
	public bool canFire
	{
		get { return _canFire; }
		set{ _canFire = value; }
	}

	public bool trapdoor { get; set; }

	public bool addScore { get; set; }

	/// <summary>
	/// Cached by Init, so it stays null until Init has run at least once.
	/// </summary>
	public GameObject GameObject { 
		get { return _gameObject; }
	}

	/// <summary>
	/// A subclass can clear this before Init to skip both the tile-grid add in Init and the
	/// matching remove in DestroyActor.
	/// </summary>
	protected bool addToTileGrid = true;

	private GameObject _gameObject;

	private bool hitAndScore;

	/// <summary>
	/// Call this each time the actor is taken into use, because a pooled object keeps its flags
	/// from its previous life. dropCoin, actorType and coinOffset are not reset here.
	/// </summary>
	public virtual void Init(){
		destroy = false;
		enabled = true;
		touched = false;
		canFire = true;
		trapdoor = false;
		addScore = true;
		playDestroyEffect = true;
		destroyOnAreaComplete = true;
		hitAndScore = false;
		_gameObject = gameObject;
		if(addToTileGrid)
		{
			Messenger.Broadcast<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID", gameObject);
		}
	}

	public virtual void Enable(){

	}
	
	/// <summary>
	/// Only the first touch in a life broadcasts ACTOR_TARGETED. Later touches are ignored until
	/// Init clears touched.
	/// </summary>
	public virtual void Touched(Vector3 hitPoint){
		if(!touched){
			ActorTargeted plus = new ActorTargeted();
			plus.actor = gameObject;
			plus.position = hitPoint;
			plus.dropCoin = dropCoin;
			Messenger.Broadcast<ActorTargeted>("ACTOR_TARGETED", plus);
			touched = true;
		}
	}

	public virtual void ProjectileHit()
	{
		PlayerDestroyedActor();
	}

	public virtual void PlayerDestroyedActor(){
		CreateCoin();
		Messenger.Broadcast<ActorType>("ACTOR_TYPE_DESTROYED", actorType);
		Messenger.Broadcast<GameObject>("ACTOR_OBJECT_DESTROYED", gameObject);
		DestroyActor();
	}

	/// <summary>
	/// The guard means repeated hits in one life start only one scoring coroutine.
	/// </summary>
	public void HitAndScore()
	{
		if(!hitAndScore)
		{
			hitAndScore = true;
			Coroutiner.StartCoroutine(HitScore());
		}
	}

	private IEnumerator HitScore()
	{
		AddScore();
		// CALCULATE_SCORE goes out this frame. Destruction and ENEMY_DESTROYED follow on the next
		// frame.
		yield return null;
		PlayerDestroyedActor();
		Messenger.Broadcast("ENEMY_DESTROYED");
	}

	/// <summary>
	/// Drops one small coin worth 1 at the actor's local position. coinOffset is not used here.
	/// </summary>
	protected virtual void CreateCoin(){
		if(dropCoin)
		{
			CoinToCreate coinCreate = new CoinToCreate();
			coinCreate.pos = transform.localPosition;
			coinCreate.coinType = CoinType.Small;
			coinCreate.coinValue = 1;
			Messenger.Broadcast<CoinToCreate>("CREATE_COIN", coinCreate);
		}	
	}

	protected void PlayEffect(EffectType effectType, Vector3 position)
	{
		Messenger.Broadcast<EffectType,Vector3>("PLAY_EFFECT", effectType, position);
	}

	protected void AddScore()
	{
		AddScore eventAddScore = new AddScore();
		eventAddScore.position = transform.position;
		eventAddScore.actorType = actorType;
		eventAddScore.addScore = addScore;
		eventAddScore.enemyProjectile = false;
		eventAddScore.multiplier = true;
		Messenger.Broadcast<AddScore>("CALCULATE_SCORE", eventAddScore);
	}

	/// <summary>
	/// The destroy flag means an actor reached by several destroy paths is removed from the grid
	/// and pooled only once.
	/// </summary>
	public virtual void DestroyActor(){
		if(!destroy)
		{
			destroy = true;
			if(gameObject != null)
			{
				if(addToTileGrid)
				{
					Messenger.Broadcast<GameObject>("REMOVE_GAME_OBJECT_FROM_TILE_GRID", gameObject);
				}
				ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
			}
		}
	}
}
