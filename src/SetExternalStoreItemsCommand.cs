/*
 * Stores the item list received from the external store on the payment model. It also clears the
 * connection failure flag that a failed item request sets.
 */
#region using

using System.Collections.Generic;

using IoC;

#endregion

public class SetExternalStoreItemsCommand : Command.ICommand
{
	[Inject]
    public PaymentModel  paymentModel { private get; set; }
	
	public List<ExternalStoreItem> externalStoreItems{ private get; set; }
	
    public void Execute()
	{
		paymentModel.connectionFail = false;
		
		paymentModel.SetExternalStoreItems( externalStoreItems );
	}
}
