/*
 * Spends one stored single-use cutlass, points the player at the centre, and starts the cutlass
 * power-up by broadcasting POWER_UP_CUTLAS.
 */
using IoC;
using Command;

public class PowerUpSingleUseCutlassCommand : ICommand 
{
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel{ private get; set; }
	
	[Inject]
	public PowerUpModel powerUpModel{ private get; set; }
	
	public void Execute()
	{
		int amount = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);
		// Nothing is spent or started while another power-up is in use or when no cutlass is
		// stored.
		if(!powerUpModel.IsPowerUpCurrentlyInUse() && amount > 0)
		{
			powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.Cutlas);
			Messenger.Broadcast(MessengerIds.PLAYER_LOOK_AT_CENTER, 2.0f);
			Messenger.Broadcast(MessengerIds.POWER_UP_CUTLAS);
		}
	}
}
