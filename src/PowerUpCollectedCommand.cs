/*
 * Maps a collected in-game power-up type to the messenger id that starts its effect. It records
 * the collection in powerUpModel and then broadcasts that id. Daily and weekly challenge types map
 * to their token-collected events rather than to a power-up start.
 */
using IoC;
using Command;


public class PowerUpCollectedCommand : ICommand 
{
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	
	public InGamePowerUpType inGamePowerUpType{ private get; set; }

	public void Execute()
	{
        // A type without a case below keeps this initial value, and the broadcast at the end still
        // runs with it.
        string messengerID = string.Empty;
		switch(inGamePowerUpType)
		{
			// POWER_UP_CUTLAS is the same id that PowerUpSingleUseCutlassCommand broadcasts, so a
			// picked-up cutlass and a stored cutlass raise the same event.
			case InGamePowerUpType.Cutlass:
				messengerID = MessengerIds.POWER_UP_CUTLAS;
				break;
			case InGamePowerUpType.EnemiesDieOnOneHit:
				messengerID = MessengerIds.POWER_UP_ENEMIES_DIE_ON_ONE_HIT;
				break;
			case InGamePowerUpType.DestroyBombAndShield:
				messengerID = MessengerIds.POWER_UP_DESTROY_BOMB_AND_SHIELD;
				break;
			case InGamePowerUpType.CoinAreas:
				messengerID = MessengerIds.POWER_UP_COIN_AREA;
				break;			
			case InGamePowerUpType.CoinMagnet:
				messengerID = MessengerIds.POWER_UP_COIN_MAGNET;
				break;
            case InGamePowerUpType.MysteryBox:
                messengerID = MessengerIds.POWER_UP_MYSTERY_BOX;
                break;
            case InGamePowerUpType.Ruby:
                messengerID = MessengerIds.POWER_UP_RUBY;
                break;
            case InGamePowerUpType.Mulitplier:
                messengerID = MessengerIds.POWER_UP_MULTIPLIER;
                break;
			case InGamePowerUpType.PlayerProjectileBomb:
			    messengerID = MessengerIds.POWER_UP_PLAYER_PROJECTILE_BOMB;
			    break;
            case InGamePowerUpType.DailyChallenge:
                messengerID = MessengerIds.DAILY_CHALLENGE_COLLECTED;
                break;
            case InGamePowerUpType.WeeklyChallenge:
                messengerID = MessengerIds.WEEKLY_CHALLENGE_TOKEN_COLLECTED;
                break;
		}
		
		// The collection is recorded before the broadcast, so listeners of the id see the model
		// after the pickup is recorded.
		powerUpModel.EnumeratePowerUpCollected(inGamePowerUpType);
		Messenger.Broadcast(messengerID);
	}
}
