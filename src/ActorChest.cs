/*
 * A chest actor that opens once per Init when a projectile hits it. The first hit scores and picks
 * whether the chest pays out. The Legend or Telescope cutlass always pays out. The hit plays the
 * matching sound and tweens the lid open, and the actor counts as destroyed by the player when the
 * tween ends. CreateCoin either broadcasts a large coin worth 10 or splats the screen orange.
 */
using System;
using UnityEngine;

public class ActorChest : ActorBase
{
	public GameObject lid;

	private bool displayCoin;

	private bool payout;

	private Holoville.HOTween.Tweener tweener;

	private bool hit;

	public PlayerModel playerModel
	{
		private get;
		set;
	}

	public override void Init()
	{
		this.lid.transform.localEulerAngles = Vector3.zero;
		this.payout = false;
		this.hit = false;
		base.Init();
	}

	public override void ProjectileHit()
	{
		if (!this.hit)
		{
			this.AddScore();
			this.hit = true;
			this.payout = true;
			// Random.Range with int bounds excludes the maximum, so this yields 0 or 1, an even
			// chance.
			this.displayCoin = UnityEngine.Random.Range(0, 2) == 0;
			if (this.playerModel.playerCutlass.type == PlayerCutlassType.Legend || this.playerModel.playerCutlass.type == PlayerCutlassType.Telescope)
			{
				this.displayCoin = true;
			}
			AudioType openSound = this.displayCoin ? AudioType.TreasureChestOpenPositive : AudioType.TreasureChestOpenNegative;
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", openSound);
			Vector3 lidOpen = new Vector3(90f, 0f, 0f);
			// Rotates the lid to 90 degrees on x over 0.2 seconds, then CompleteChest runs.
			tween.Prop("localRotation", lidOpen).OnComplete(new Holoville.HOTween.Core.TweenDelegate.TweenCallback(this.CompleteChest));
			tweener = Holoville.HOTween.HOTween.To(lid.transform, 0.2f, tween);
		}
	}

	private Holoville.HOTween.TweenParms tween = new Holoville.HOTween.TweenParms();

	private void CompleteChest()
	{
		PlayerDestroyedActor();
	}

	protected override void CreateCoin()
	{
		if (this.displayCoin)
		{
			// payout is set by any hit, so a hit chest with a coin result creates the coin even
			// when dropCoin is false.
			if (this.dropCoin || this.payout)
			{
				CoinToCreate coinToCreate;
				coinToCreate = new CoinToCreate();
				coinToCreate.pos = base.transform.localPosition;
				coinToCreate.coinType = CoinType.Large;
				coinToCreate.coinValue = 10;
				Messenger.Broadcast<CoinToCreate>("CREATE_COIN", coinToCreate);
			}
		}
		else
		{
			Messenger.Broadcast("SPLAT_SCREEN_ORANGE");
		}
	}

	public override void DestroyActor()
	{
		// Forces a running lid tween to its end before the actor is torn down.
		if (this.tweener != null && !this.tweener.isComplete)
		{
			this.tweener.Complete();
		}
		base.DestroyActor();
	}
}
