/*
 * Runs the multiplier power-up for 10 seconds plus upgrade and character bonuses. Start and finish
 * both broadcast MULTIPLIER_UPDATE after changing the model's multiplier flag, so listeners read
 * the new flag each time.
 */
using IoC;
using Command;

public class PowerUpMultiplierCommand : AbstractPowerUpCommand
{
	private const int LENGTH_OF_ITEM = 10; // seconds
	
	[Inject]
	public PlayerModel playerModel { private get; set; }

	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	public override void Execute()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.Multiplier);
		PlayerCharacterType playerCharacterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(playerCharacterType,
		                                                                             	PowerUp.Multiplier);

        model.multiplier = PowerUpInUse.InUse;
        // For example, an upgrade bonus of 2 and a character bonus of 3 give 15 seconds.
        model.powerUpLengthInSeconds = LENGTH_OF_ITEM + extraTime + characterExtraTime;
		model.iconType = "Powerup_X2";
        Messenger.Broadcast(MessengerIds.MULTIPLIER_UPDATE);
		
		base.Execute();
	}

	protected override void FinishPowerUp()
	{
		model.multiplier = PowerUpInUse.NotInUse;
        Messenger.Broadcast(MessengerIds.MULTIPLIER_UPDATE);

		base.FinishPowerUp();
	}
}
