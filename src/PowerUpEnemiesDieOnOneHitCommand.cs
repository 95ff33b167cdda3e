/*
 * Runs the one-hit power-up, which lasts 10 seconds plus upgrade and character bonuses and
 * switches the player's projectile type to OneHit. FinishPowerUp sets the projectile type to Cork,
 * not to whatever type was current when the power-up started.
 */
using IoC;
using Command;

public class PowerUpEnemiesDieOnOneHitCommand : AbstractPowerUpCommand 
{
	private const int LENGTH_OF_ITEM = 10; // seconds

    [Inject]
    public PlayerProjectileModel playerProjectileModel { private get; set; }

	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }

	[Inject]
	public PlayerModel playerModel { private get; set; }
	
	public override void Execute()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.EnemiesDieOnOneHit);
		PlayerCharacterType playerCharacterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(playerCharacterType,
		                                                                             	PowerUp.EnemiesDieOnOneHit);

        model.enemiesDieOnOneHit = PowerUpInUse.InUse;
        // For example, base 10, upgrade bonus 5 and character bonus 0 give 15 seconds.
        model.powerUpLengthInSeconds = LENGTH_OF_ITEM + extraTime + characterExtraTime;
		model.iconType = "Powerup_One_Hit";
		playerProjectileModel.projectileType = PlayerProjectileType.OneHit;

		base.Execute();
	}
	
	protected override void FinishPowerUp()
	{
        // Both the projectile type and the model flag must be reset to end the effect.
        playerProjectileModel.projectileType = PlayerProjectileType.Cork;
		model.enemiesDieOnOneHit = PowerUpInUse.NotInUse;		
		base.FinishPowerUp();
	}
}
