/*
 * Binds mystery box messages to prize selection and award commands built once from the factory.
 * The select command is stored because two sources trigger it: the CHECK_MYSTERY_BOX message and
 * purchases of the MysteryBox single-use power-up. The ultimate prize is selected at END_GAME and
 * awarded on its own message.
 */
using UnityEngine;
using Command;
using IoC;

public class MysteryBoxController : IInitialize
{
	private ICommand selectMysteryBoxPrizeCommand;

	#region Required Components
	
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject ()
	{
		BuildCommands ();
	}
	
	#endregion

	private void BuildCommands ()
	{
		ICommand awardUltimateMysteryBoxPrizeCommand = commandFactory.Build<SelectUltimateMysteryBoxPrizeCommand> ();
		// The ultimate prize is selected once the game ends.
		Messenger.AddListener (MessageStrings.END_GAME, awardUltimateMysteryBoxPrizeCommand.Execute);

		ICommand showAwardPanelCommand = commandFactory.Build<AwardUltimateMysteryBoxPrizeCommand> ();
		Messenger.AddListener (MessageStrings.AWARD_ULTIMATE_MYSTERY_BOX_PRIZE, showAwardPanelCommand.Execute);
		
		selectMysteryBoxPrizeCommand = commandFactory.Build<SelectMysteryBoxPrizeCommand> ();
		Messenger.AddListener<InternalPaymentDetails> (MessageStrings.POWER_UP_SINGLE_USE_PURCHASED, PowerUpPurchased);
		Messenger.AddListener (MessageStrings.CHECK_MYSTERY_BOX, selectMysteryBoxPrizeCommand.Execute);
		
		ICommand awardMysteryBoxPrizeCommand = commandFactory.Build<AwardMysteryBoxPrizeCommand> ();
		Messenger.AddListener (MessageStrings.AWARD_MYSTERY_BOX_PRIZE, awardMysteryBoxPrizeCommand.Execute);
	}

	private void PowerUpPurchased(InternalPaymentDetails payment)
	{
		// payment.data is converted to int and then to PowerUpSingleUse, and purchases of any
		// other single-use type are ignored.
		PowerUpSingleUse itemType = (PowerUpSingleUse) (int) payment.data;
		if (itemType == PowerUpSingleUse.MysteryBox)
		{
			selectMysteryBoxPrizeCommand.Execute ();
		}
	}
}
