/*
 * Alert for a shortage of tokens. Because storeItemID is Null, the base skips the store lookup and
 * shows a single-button message whose body carries only the number of tokens needed.
 */
using UnityEngine;
using IoC;

public class NotEnoughTokensCommand : AbstractNotEnoughCurrencyCommand 
{
	public override void Execute ()
	{
		amountNeeded = paymentModel.tokensNeeded;
		storeItemID = ExternalStoreItemID.Null;
		base.Execute ();
	}
	
	protected override void CurrencyPopUp ()
	{
		cancelButtonString = Localization.instance.Get ("ok");

		string bodyParams = Localization.instance.Get ("notEnoughCharacterTokens");
		
		body = string.Format (bodyParams, amountNeeded.ToString());
		
		buttonStrings = new string[1];
		buttonStrings[0] = cancelButtonString;
		
		base.CurrencyPopUp();
	}
}
