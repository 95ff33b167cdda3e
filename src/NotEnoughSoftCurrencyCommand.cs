/*
 * Coin version of the not-enough-currency alert. It picks the store item from the soft currency
 * amount needed and logs an analytics event. It then shows cancel and buy buttons, with a body
 * naming the shortfall, the pack's coin value and its price.
 */
using UnityEngine;
using IoC;

public class NotEnoughSoftCurrencyCommand : AbstractNotEnoughCurrencyCommand 
{
	public override void Execute ()
	{
		amountNeeded = paymentModel.softCurrencyAmountNeeded;
		storeItemID = paymentModel.GetExternalStoreItemIDFromSoftCurrencyNeeded(amountNeeded);
		
		base.Execute ();
	}
	
	protected override void CurrencyPopUp ()
	{
		analytics.LogEvent("BUY_MORE_COINS_SCREEN");
		cancelButtonString = Localization.instance.Get ("notEnoughCurrencyCancel");
		buyButtonString = Localization.instance.Get ("notEnoughCurrencyBuy");
		title = Localization.instance.Get ("notEnoughCurrencyCoinTitle");

		int currencyValue = paymentModel.GetInternalCurrencyValue(storeItemID);
		string bodyParams = Localization.instance.Get ("notEnoughCurrencySoft");

		// Format slots: {0} is the amount needed, {1} the coins the pack gives, {2} its formatted
		// price.
		body = string.Format (bodyParams, amountNeeded.ToString(), currencyValue.ToString(), item.formattedPrice);
		
		buttonStrings = new string[2];
		buttonStrings[0] = cancelButtonString;
		buttonStrings[1] = buyButtonString;
		
		base.CurrencyPopUp();
	}
}
