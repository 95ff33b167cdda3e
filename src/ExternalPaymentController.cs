/*
 * Connects external store events to commands built once from the injected factory. Events that
 * carry data go through small handlers, which copy the argument onto the stored command and call
 * Execute. Events with no data are bound straight to a command's Execute. A single
 * ExternalItemPurchasedCommand instance serves two events, and each of its handlers configures it
 * differently before running it.
 */
using IoC;
using Command;
using System.Collections.Generic;

/*
Builds all the command classes required for the external payment process.
 */

public class ExternalPaymentController: IInitialize 
{
	//commands
	private SetExternalStoreItemsCommand setExternalStoreItemsCommand;
	private BuyExternalCurrencyCommand buyExternalCurrencyCommand;
	private ExternalItemPurchasedCommand externalItemPurchasedCommand;
	private GetExternalItemsForSaleCommand getExternalItemsForSaleCommand;
	
	[Inject]
	public ICommandFactory commandFactory{private get;set;}
	
	//dependency injection
	public void OnInject()
	{
		setExternalStoreItemsCommand = commandFactory.Build<SetExternalStoreItemsCommand>();
		Messenger.AddListener<List<ExternalStoreItem>>("EXTERNAL_SET_STORE_ITEMS",SetExternalStoreItems);
			
		buyExternalCurrencyCommand = commandFactory.Build<BuyExternalCurrencyCommand>();
		Messenger.AddListener<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY",BuyCurrency);

		externalItemPurchasedCommand = commandFactory.Build<ExternalItemPurchasedCommand>();
		// EXTERNAL_ITEM_PURCHASED and SILENT_RESTORE drive the same command instance; their
		// handlers differ only in the displayAlert value they set.
		Messenger.AddListener<string>("EXTERNAL_ITEM_PURCHASED",ItemPurchased);
		Messenger.AddListener<string>("SILENT_RESTORE",SilentRestore);

		getExternalItemsForSaleCommand = commandFactory.Build<GetExternalItemsForSaleCommand>();
		// Parameterless commands are bound by their Execute method group. The two below are held
		// only as locals and stay reachable through their listeners.
		Messenger.AddListener("EXTERNAL_GET_ITEMS_FOR_SALE",getExternalItemsForSaleCommand.Execute);
		
		ICommand externalPaymentFailedCommand = commandFactory.Build<ExternalPaymentFailedCommand>();
		Messenger.AddListener("PAYMENT_FAIL_EXTERNAL",externalPaymentFailedCommand.Execute);
				
		ICommand externalStoreItemsFailedCommand = commandFactory.Build<ExternalStoreItemsFailedCommand>();
		Messenger.AddListener("EXTERNAL_STORE_ITEMS_FAIL",externalStoreItemsFailedCommand.Execute);
	}
	
	//----------
	private void SetExternalStoreItems(List<ExternalStoreItem> externalStoreItems)
	{
		setExternalStoreItemsCommand.externalStoreItems = externalStoreItems;
		setExternalStoreItemsCommand.Execute();
	}

	//----------
	private void BuyCurrency(ExternalStoreItemID id)
	{
		buyExternalCurrencyCommand.externalStoreItemID = id;
		buyExternalCurrencyCommand.Execute();
	}

	//----------
	private void ItemPurchased(string itemId)
	{
		// displayAlert is written on every call because SilentRestore shares this command; without
		// this line the value left by the previous event would be used.
		externalItemPurchasedCommand.displayAlert = true;
		externalItemPurchasedCommand.itemId = itemId;
		externalItemPurchasedCommand.Execute();
	}
	//----------
	//used this function if user has ads removed and iapurchased ads removed through the main menu button
	private void SilentRestore(string itemId)
	{
		// This is the same sequence as ItemPurchased but with displayAlert false. Both fields must
		// be set before Execute, in either order.
		externalItemPurchasedCommand.displayAlert = false;
		externalItemPurchasedCommand.itemId = itemId;
		externalItemPurchasedCommand.Execute();
	}

}
