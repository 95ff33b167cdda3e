/*
 * Requests product data from the external store for each ExternalStoreItemID except Null and
 * Restore. It does so only when the store reports that its product list has not loaded yet.
 */
#region using

using System;

using IoC;

#endregion

public class GetExternalItemsForSaleCommand : Command.ICommand
{
    [Inject]
    public IExternalStorePurchase externalStorePurchase{ private get; set; }

    public void Execute()
	{
		if( externalStorePurchase.productListLoaded == false )
		{
			Array externalStoreItems = Enum.GetValues( typeof( ExternalStoreItemID ) );
			// The array has two slots fewer than the enum has values, one for each of Null and
			// Restore.
			string[] storeIds = new string[ externalStoreItems.Length - 2 ];

			for( int i = 0; i < externalStoreItems.Length; i++ )
			{
				if( externalStoreItems.GetValue( i ).ToString() != ExternalStoreItemID.Null.ToString() && externalStoreItems.GetValue( i ).ToString() != ExternalStoreItemID.Restore.ToString() )
				{
					// Each name kept is written at the same index it has in the enum's value
					// array.
					storeIds[ i ] = externalStoreItems.GetValue( i ).ToString();
				}
			}

			externalStorePurchase.RequestProductData( storeIds );
		}
	}
}
