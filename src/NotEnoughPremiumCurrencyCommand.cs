/*
 * Premium-currency version of the not-enough-currency alert. It picks the store item from the
 * premium amount the payment model says is needed, logs an analytics event, and fills a two-button
 * popup. The body shows the shortfall, the pack's currency value and its formatted price.
 */
using UnityEngine;
using IoC;

public class NotEnoughPremiumCurrencyCommand : AbstractNotEnoughCurrencyCommand 
{
	public override void Execute ()
	{
		amountNeeded = paymentModel.premiumCurrencyAmountNeeded;
		storeItemID = paymentModel.GetExternalStoreItemIDFromPremiumCurrencyNeeded(amountNeeded);
		
		base.Execute ();
	}
	
	protected override void CurrencyPopUp ()
	{
		analytics.LogEvent("BUY_MORE_PREMIUM_CURRENCY_SCREEN");
		// Labels are stored in the fields before the array is built, so CurrencyCallback can match
		// the pressed label.
		cancelButtonString = Localization.instance.Get ("notEnoughCurrencyCancel");
		buyButtonString = Localization.instance.Get ("notEnoughCurrencyBuy");
		
		int currencyValue = paymentModel.GetInternalCurrencyValue(storeItemID);

		title = Localization.instance.Get ("notEnoughCurrencyPremiumTitle");
		string bodyParams = Localization.instance.Get ("notEnoughCurrencyPremium");

		// Format slots: {0} is the amount needed, {1} the currency the pack gives, {2} its
		// formatted price.
		body = string.Format (bodyParams, amountNeeded.ToString(), currencyValue.ToString(), item.formattedPrice);
		
		buttonStrings = new string[2];
		buttonStrings[0] = cancelButtonString;
		buttonStrings[1] = buyButtonString;
		
		base.CurrencyPopUp();
	}
}
