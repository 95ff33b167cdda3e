/*
 * Handles a completed single-use power-up purchase. It broadcasts the purchased power-up so its
 * count can increase, and logs the purchase to analytics.
 */
using UnityEngine;

public class PowerUpSingleUsePurchasedCommand : Command.ICommand {
	
	#region Variables
	
	[IoC.Inject]
	public IAnalytics analytics { private get; set; }
	
	public InternalPaymentDetails paymentDetails { private get; set; }
	
	#endregion
	
	#region ICommand
	
	public void Execute() {
		// The cast fails unless paymentDetails.data holds a PowerUpSingleUse.
		PowerUpSingleUse powerUp = (PowerUpSingleUse)paymentDetails.data;
		Messenger.Broadcast<PowerUpSingleUse>("POWER_UP_SINGLE_USE_INCREASE", powerUp);

		analytics.LogEventWihParams ( "POWER_UP_SINGLE_USE_PURCHASED", new string[] {powerUp.ToString()});
	}
	
	#endregion
	
}
