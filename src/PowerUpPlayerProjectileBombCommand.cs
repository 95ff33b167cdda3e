/*
 * Runs the bomb-projectile power-up for 10 seconds plus an upgrade bonus, with no character bonus,
 * and switches the player's projectile type to Bomb. The same ADD_ENVIRONMENT_POWER_UP_BOMB
 * message goes out on start and on finish, each time after the playerProjectileBomb flag has
 * changed, so the flag is what tells the two apart.
 */
using IoC;
using Command;

public class PowerUpPlayerProjectileBombCommand : AbstractPowerUpCommand
{
	private const int LENGTH_OF_ITEM = 10; // seconds

	[Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	
	public override void Execute()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.PlayerProjectileBomb);
		
        model.playerProjectileBomb = PowerUpInUse.InUse;
        model.powerUpLengthInSeconds = LENGTH_OF_ITEM + extraTime;
		model.iconType = "Powerup_Bomb";
		playerProjectileModel.projectileType = PlayerProjectileType.Bomb;
		Messenger.Broadcast(MessengerIds.ADD_ENVIRONMENT_POWER_UP_BOMB);

		base.Execute();
	}
	
	protected override void FinishPowerUp()
	{
		// The projectile type goes back to Cork rather than to the type that was current at start.
		playerProjectileModel.projectileType = PlayerProjectileType.Cork;
		model.playerProjectileBomb = PowerUpInUse.NotInUse;
		Messenger.Broadcast(MessengerIds.ADD_ENVIRONMENT_POWER_UP_BOMB);
		base.FinishPowerUp();
	}
}
