/*
 * When the projectile hits the player and none of the cutlass, clear-area or area-skip power-ups
 * is in use, plays the hit sound and ends the game with the projectile reason.
 */
using UnityEngine;
using Command;
using IoC;

public class EnemyProjectileHitPlayerCommand : ICommand {
	
	[Inject]
	public PowerUpModel model { private get; set; }
	
	[Inject]
	public PlayerModel playerModel { private get; set; }
	
	public GameObject projectile { private get; set; }
	
	public void Execute () {
		if (model.cutlass == PowerUpInUse.NotInUse && model.clearArea == PowerUpInUse.NotInUse
			&& model.areaSkip == PowerUpInUse.NotInUse) {
			
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PlayerHitByProjectile);
			Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.Projectile);
		}
	}
}
