/*
 * Works out the points for a hit and, when wanted, passes them on as an ADD_SCORE broadcast. Enemy
 * projectiles are valued by the player's cutlass type and everything else by actor type. The
 * result is written into the payload's amount.
 */
using Command;
using IoC;
using UnityEngine;

public class CalculateScoreCommand : ICommand {

	[Inject] public PowerUpModel powerUpModel {private get; set;}
	[Inject] public PlayerModel playerModel {private get; set;}

	public AddScore addScore {private get; set;}

	public void Execute () {

		AddScore calculateAddScore = addScore;
		int amount = 0;

		if (calculateAddScore.enemyProjectile) {

			amount = EnemyProjectileAmount();

		} else {

			amount = ActorAmount();

		}

		calculateAddScore.amount = amount;

		// While the area-skip power-up is in use, zero and negative amounts, such as the -5 for a
		// Splat, are dropped so that penalties do not apply.
		if (PowerUpInUse.InUse == powerUpModel.areaSkip && calculateAddScore.amount <= 0) return;

		// Unlisted types give 0 and are never broadcast, and neither is any payload whose addScore
		// flag is false.
		if (calculateAddScore.addScore && calculateAddScore.amount != 0) Messenger.Broadcast<AddScore>("ADD_SCORE", calculateAddScore);

	}

	/// <summary>
	/// Negative results subtract points.
	/// </summary>
	private int ActorAmount () {

		switch (addScore.actorType) {

			case ActorType.Splat:
			case ActorType.ShakingCactus:
			case ActorType.TotemBlockSpiked:
				return -5;

			case ActorType.Static:
			case ActorType.Crate:
			case ActorType.TreasureChest:
			case ActorType.ExploadableBarrel:
			case ActorType.SmashableBarrel:
			case ActorType.CannonBossCannon:
				return 1;
			
			case ActorType.StaticDoubleHit:
				return 2;
			
			case ActorType.Projectile:
			case ActorType.Cannon:
			case ActorType.StaticThreeHit:
				return 4;
			
			case ActorType.Shield:
			case ActorType.ShieldBomb:
			case ActorType.CoinCollector:
				return 6;
			
			case ActorType.ShieldProjectile:
			case ActorType.ShieldBombProjectile:
				return 8;
			
			case ActorType.Mage:
			case ActorType.Baboon:
				return 10;

			case ActorType.CannonBoss:
				return 500;

		}

		return 0;

	}

	/// <summary>
	/// Any cutlass type not listed returns 0.
	/// </summary>
	private int EnemyProjectileAmount () {

		switch (playerModel.playerCutlass.type) {
		
			case PlayerCutlassType.Steal:
				return 5;
				
			case PlayerCutlassType.Candy:
				return 10;
		
			case PlayerCutlassType.Samuri:
				return 15;
		
			case PlayerCutlassType.Legend:
			case PlayerCutlassType.Trident:
			case PlayerCutlassType.FishingRod:
				return 20;
		
			case PlayerCutlassType.Ukelele:
			case PlayerCutlassType.RollingPin:
				return 25;
		
			case PlayerCutlassType.Telescope:
				return 30;
				
		}
		
		return 0;

	}

}
