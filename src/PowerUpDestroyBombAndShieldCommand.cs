/*
 * Runs the bomb-and-shield power-up, which lasts 10 seconds plus upgrade and character bonuses.
 * For that time the player's cutlass is swapped for a hammer. The previous cutlass type is kept in
 * a field and restored in FinishPowerUp, so one instance has to run both Execute and
 * FinishPowerUp.
 */
using UnityEngine;
using IoC;
using Command;

public class PowerUpDestroyBombAndShieldCommand : AbstractPowerUpCommand 
{
	private const int LENGTH_OF_ITEM = 10; // seconds
	/// <summary>
	/// Holds the cutlass type from before the swap; it is only meaningful after Execute has run.
	/// </summary>
	private PlayerCutlassType cutlass;

	[Inject]
	public PlayerModel playerModel { private get; set; }

	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	public override void Execute()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.DestoryBombsAndShields);
		PlayerCharacterType playerCharacterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(playerCharacterType,
		                                                                             	PowerUp.DestoryBombsAndShields);

        model.destoryBombsAndShields = PowerUpInUse.InUse;
        // For example, upgrade bonus 4 and character bonus 2 give 16 seconds.
        model.powerUpLengthInSeconds = LENGTH_OF_ITEM + extraTime + characterExtraTime;
		model.iconType = "Powerup_Hammer";
		
		Messenger.Broadcast(MessengerIds.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);

		// This is read before the hammer update is broadcast, so it saves the pre-power-up type
		// and not Hammer.
		cutlass = playerModel.playerCutlass.type;
		Messenger.Broadcast(MessengerIds.UPDATE_PLAYER_CUTLASS, PlayerCutlassType.Hammer);

		base.Execute();
	}
	
	protected override void FinishPowerUp()
	{
		model.destoryBombsAndShields = PowerUpInUse.NotInUse;
		Messenger.Broadcast(MessengerIds.UPDATE_PLAYER_CUTLASS, cutlass);
        Messenger.Broadcast(MessengerIds.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH);
		base.FinishPowerUp();
	}
}
