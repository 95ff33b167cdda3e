/*
 * Starts a store purchase or a restore through the external store interface, unless the payment
 * model already has a payment in progress. The flag is set before the store call, so later
 * requests are ignored until something clears it.
 */
#region using


using IoC;

#endregion

public class BuyExternalCurrencyCommand : Command.ICommand
{
    [Inject]
    public IExternalStorePurchase externalStorePurchase{ private get; set; }
	
	[Inject]
	public PaymentModel paymentModel{ private get; set; }
	
    public ExternalStoreItemID externalStoreItemID { private get; set; }

    public void Execute()
	{
		if( paymentModel.paymentInProgress == false )
		{
			paymentModel.paymentInProgress = true;
			
			if( externalStoreItemID == ExternalStoreItemID.Restore )
			{
				externalStorePurchase.Restore();
			}
			else
			{
				// The enum member's name is passed as the store product identifier.
				externalStorePurchase.PurchaseProduct( externalStoreItemID.ToString() );
			}
		}
	}
}
