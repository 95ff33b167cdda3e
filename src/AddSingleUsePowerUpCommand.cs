/*
 * Grants one single-use power-up of the type in singleUse; a mystery box is not counted here but
 * is broadcast as a mystery box pickup instead.
 */
using IoC;
using Command;


public class AddSingleUsePowerUpCommand : ICommand 
{
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	
	public PowerUpSingleUse singleUse{ private get; set; }

	public void Execute()
	{
		if(singleUse == PowerUpSingleUse.MysteryBox)
		{
			Messenger.Broadcast(MessengerIds.POWER_UP_MYSTERY_BOX);
		}
		else
		{
			powerUpSingleUseModel.IncreaseSingleUseAmount(singleUse, 1);
		}
	}
}
