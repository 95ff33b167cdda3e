/*
 * Applies the result of a completed external store purchase. Execute turns adverts off, clears the
 * payment-in-progress flag and broadcasts PURCHASE_POP_UP. When displayAlert is set, it also logs
 * the purchase and shows a success alert whose close broadcasts PURCHASE_ALERT_CLOSED. It then
 * parses itemId, ignoring case, into a store item ID, and three payment model checks decide
 * whether to double coins, add coins or add premium currency.
 */
#region using

using System;

using IoC;

#endregion

public class ExternalItemPurchasedCommand : Command.ICommand
{
	private ExternalStoreItemID externalStoreItemID;
	
	[Inject]
	public Models.Adverts.AdvertModel advertModel{ private get; set; }
	
    [Inject]
    public IShowAlert showAlert{ private get; set; }
	
	[Inject]
    public IAnalytics  analytics { private get; set; }
	
	[Inject]
	public PaymentModel paymentModel{ private get; set; }
	
	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel{ private get; set; }
	
	[Inject]
	public CoinsModel coinModel{ private get; set; }
	
	public string itemId{ private get; set; }
	public bool displayAlert{ private get; set; }

    public void Execute()
	{
		advertModel.displayAdverts = false;
		
		paymentModel.paymentInProgress = false;
		
		Messenger.Broadcast( NotificationIds.PURCHASE_POP_UP );
		
		// The analytics event requires both a non-empty itemId and displayAlert. With displayAlert
		// false, nothing is logged.
		if( string.IsNullOrEmpty( itemId ) == false && displayAlert )
		{
			analytics.LogEventWihParams( "EXTERNAL_ITEM_PURCHASED", new string[]{itemId} );
		}
		
		if( displayAlert )
		{
			showAlert.SuccessfulPurchase( PurchaseAlertClosed );
		}
		
		// The parsed ID is kept in the field because SetSoftCurrency and SetPremiumCurrency read
		// it from there rather than taking a parameter.
		externalStoreItemID = (ExternalStoreItemID)Enum.Parse( typeof( ExternalStoreItemID ), itemId, true );
		
		if( paymentModel.ExternalStoreItemIsNonConsumeable( externalStoreItemID ) )
		{
			NonConsumable( externalStoreItemID );
		}
		
		// These checks are separate ifs rather than else-ifs, so an item that matches more than
		// one group receives every matching effect.
		if( paymentModel.ExternalStoreItemIDIsSoftCurrency( externalStoreItemID ) )
		{
			SetSoftCurrency();
		}
		
		if( paymentModel.ExternalStoreItemIDIsPremiumCurrency( externalStoreItemID ) )
		{
			SetPremiumCurrency();
		}
	}
	
	/// <summary>
	/// DoubleCoins is the only non-consumable given an effect here.
	/// </summary>
	private void NonConsumable( ExternalStoreItemID externalStoreItemID )
	{
		if( externalStoreItemID == ExternalStoreItemID.DoubleCoins )
		{
			coinModel.DoubleCoins();
		}
	}
	
	private void SetSoftCurrency()
	{	
		// The amount granted comes from the payment model's mapping of the store item to an
		// internal currency value.
		int amount = paymentModel.GetInternalCurrencyValue( externalStoreItemID );
			
		coinModel.IncreaseUserCoinAmount( amount );
	}
	
	private void SetPremiumCurrency()
	{	
		int amount = paymentModel.GetInternalCurrencyValue( externalStoreItemID );
			
		premiumCurrencyModel.IncreasePlayerPremiumCurrency( amount );
	}
	
	private void PurchaseAlertClosed( string str )
	{
		Messenger.Broadcast( NotificationIds.PURCHASE_ALERT_CLOSED );
	}
}
