/*
 * Clears the payment-in-progress flag after a failed external payment, so the next purchase
 * request is accepted.
 */
#region using


using IoC;

#endregion

public class ExternalPaymentFailedCommand : Command.ICommand
{
	[Inject]
	public PaymentModel paymentModel{ private get; set; }
	
    public void Execute()
	{
		paymentModel.paymentInProgress = false;
	}
}
