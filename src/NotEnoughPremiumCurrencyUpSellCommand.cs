/*
 * Ends the current payment attempt and broadcasts a request for the not-enough-rubies screen
 * instead of showing an alert.
 */
using UnityEngine;
using IoC;

public class NotEnoughPremiumCurrencyUpSellCommand : Command.ICommand 
{
	public void Execute ()
	{
		paymentModel.paymentInProgress = false;
		Messenger.Broadcast("NOT_ENOUGH_RUBIES_SCREEN");
	}
	
	[Inject]
	public PaymentModel paymentModel { private get; set; }
}
