/*
 * Runs the cutlass power-up for a fixed 20 seconds, with no upgrade or character bonus. While the
 * cutlass flag is in use, DestroyProjectiles clears all enemy projectiles, plays a slash animation
 * and reschedules itself 2 seconds later through a coroutine. The loop ends once FinishPowerUp
 * clears the flag.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Command;

public class PowerUpCutlasCommand : AbstractPowerUpCommand
{
	private const int LENGTH_OF_ITEM = 20; // seconds

	[Inject]
	public PlayerModel playerModel { private get; set; }
	
	public override void Execute()
	{
		model.cutlass = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM;
		model.iconType = "Powerup_Cutlass";

		Messenger.Broadcast(MessengerIds.CUTLASS_HAND, playerModel.playerInGame);

		DestroyProjectiles();
		
		base.Execute();
	}

	private IEnumerator LoopDestroyProjectiles()
	{
		yield return new WaitForSeconds(2.0f);
		DestroyProjectiles();
	}

	private void DestroyProjectiles()
	{
		if(model.cutlass == PowerUpInUse.InUse)
		{
			Messenger.Broadcast(MessengerIds.DESTROY_ALL_ENEMY_PROJECTILES);
			Messenger.Broadcast(MessengerIds.PLAYER_ANIMATION,PlayerAnimation.GameSlash);
			Coroutiner.StartCoroutine(LoopDestroyProjectiles());
		}
    }

	protected override void FinishPowerUp()
	{
		Messenger.Broadcast(MessengerIds.CUTLASS_BODY, playerModel.playerInGame);
		Messenger.Broadcast(MessengerIds.POWER_UP_CUTLASS_FINISH);
		Messenger.Broadcast(MessengerIds.PLAYER_ANIMATION,PlayerAnimation.GameShoot);
		// The flag is cleared after the finish broadcasts; a pending 2-second coroutine then sees
		// NotInUse and stops without slashing again.
		model.cutlass = PowerUpInUse.NotInUse;
		base.FinishPowerUp();
	}
}
