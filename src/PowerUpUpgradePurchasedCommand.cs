/*
 * Handles a completed power-up upgrade purchase by broadcasting the PowerUp from
 * paymentDetails.data and logging the purchase to analytics.
 */
using UnityEngine;

public class PowerUpUpgradePurchasedCommand : Command.ICommand {

	#region Variables

	[IoC.Inject]
	public IAnalytics analytics { private get; set; }
	
	public InternalPaymentDetails paymentDetails { private get; set; }

	#endregion

	#region ICommand

	public void Execute() {
		PowerUp powerUp = (PowerUp)paymentDetails.data;
		Messenger.Broadcast<PowerUp>("POWER_UP_UPGRADE", powerUp);

		analytics.LogEventWihParams ( "POWER_UP_UPGRADE_PURCHASED", new string[] {powerUp.ToString()});
	}

	#endregion
	
}
