/*
 * A power-up actor that idles with a looping rotation tween and, when touched, flies to an end
 * point along a curve. Init fixes the height and picks the end point, using its own position for
 * daily and weekly challenge types. It then starts a full spin for mystery boxes or a sway between
 * -20 and 20 degrees for the rest. A touch counts only when no power-up is in use, and it
 * broadcasts the collection. Update then moves the actor each frame until it is within 0.2 of the
 * end and is destroyed by the player.
 */
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;

public class InGamePowerUp : ActorBase
{
	private float speed = 300f;

	public float powerUpRotXpos = 270f;

	/// <summary>
	/// -1 means unset, and Init then keeps the current local y.
	/// </summary>
	public float ypos = -1f;

	private const float DISTANCE = 0.2f;

	private float startTime;

	private Vector3 endPos;

	private Transform _transform;

	/// <summary>
	/// Each RotateAround call targets this value and then adds 180, so the targets run 180, 360,
	/// 540 and onward.
	/// </summary>
	private int rotateAroundValue = 180;

	public InGamePowerUpType inGamePowerUpType
	{
		get;
		set;
	}

	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	public override void Init()
	{
		Vector3 localPosition = base.transform.localPosition;
		if (this.ypos == -1f)
		{
			this.ypos = localPosition.y;
		}
		this._transform = base.transform;
		this._transform.localPosition = new Vector3(localPosition.x, this.ypos, localPosition.z);
		this.endPos = new Vector3(-5.6f, -5.784291f, -0.7797265f);
		if (this.inGamePowerUpType == InGamePowerUpType.DailyChallenge || this.inGamePowerUpType == InGamePowerUpType.WeeklyChallenge)
		{
			this.endPos = this._transform.localPosition;
		}
		if (this.inGamePowerUpType == InGamePowerUpType.MysteryBox)
		{
			this.RotateAround();
		}
		else
		{
			this.RotateRight();
		}
		base.gameObject.layer = 0;
		base.Init();
	}

	private void RotateAround()
	{
		Vector3 endVal = new Vector3(this.powerUpRotXpos, this.rotateAroundValue, 0f);
		// The linear ease and the call back to itself on completion chain 2-second spin tweens
		// without end.
		TweenParms parms = new TweenParms().Prop("localRotation", endVal).Ease(EaseType.Linear).OnComplete(new Holoville.HOTween.Core.TweenDelegate.TweenCallback(this.RotateAround));
		HOTween.To(this._transform, 2f, parms);
		this.rotateAroundValue += 180;
	}

	private void RotateRight()
	{
		Vector3 endVal = new Vector3(this.powerUpRotXpos, 20f, 0f);
		// RotateRight and RotateLeft start each other on completion, so the sway keeps going until
		// something else stops it.
		TweenParms parms = new TweenParms().Prop("localRotation", endVal).OnComplete(new Holoville.HOTween.Core.TweenDelegate.TweenCallback(this.RotateLeft));
		HOTween.To(this._transform, 2f, parms);
	}

	private void RotateLeft()
	{
		Vector3 endVal = new Vector3(this.powerUpRotXpos, -20f, 0f);
		TweenParms parms = new TweenParms().Prop("localRotation", endVal).OnComplete(new Holoville.HOTween.Core.TweenDelegate.TweenCallback(this.RotateRight));
		HOTween.To(this._transform, 2f, parms);
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (!this.powerUpModel.IsPowerUpCurrentlyInUse() && !this.touched)
		{
			Messenger.Broadcast<InGamePowerUpType>("POWER_UP_COLLECTED", this.inGamePowerUpType);
			// CoinAreas stays in the tile grid. Other types leave it once, and clearing
			// addToTileGrid stops a second removal.
			if (this.addToTileGrid && this.inGamePowerUpType != InGamePowerUpType.CoinAreas)
			{
				this.addToTileGrid = false;
				Messenger.Broadcast<GameObject>("REMOVE_GAME_OBJECT_FROM_TILE_GRID", base.gameObject);
			}
			base.gameObject.layer = 8;
			this.touched = true;
			this.startTime = Time.time;
		}
	}

	public void Update()
	{
		this.PowerUpCollected();
	}

	private void PowerUpCollected()
	{
		if (this.touched)
		{
			// The arc centre is the midpoint of the current position and endPos, lowered by 1 on
			// y.
			Vector3 arcCentre = (this._transform.localPosition + this.endPos) * 0.5f;
			arcCentre -= new Vector3(0f, 1f, 0f);
			Vector3 startFromCentre = this._transform.localPosition - arcCentre;
			Vector3 endFromCentre = this.endPos - arcCentre;
			// t reaches 1 after 100/speed seconds: with speed 300, about 0.33 seconds after the
			// touch.
			float t = (Time.time - this.startTime) / 100f * this.speed;
			// Both vectors start from the current position each frame, so each frame covers
			// fraction t of the remaining way. Lerp clamps t, so once t reaches 1 the actor lands
			// on endPos.
			this._transform.localPosition = Vector3.Lerp(startFromCentre, endFromCentre, t);
			this._transform.localPosition += arcCentre;
			bool reachedEnd = Distance.IsWithinDistance(this._transform.localPosition, this.endPos, DISTANCE);
			if (reachedEnd)
			{
				this.PlayerDestroyedActor();
			}
		}
	}
}
