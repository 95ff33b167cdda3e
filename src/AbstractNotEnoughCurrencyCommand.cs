/*
 * Shows a "not enough currency" alert and turns the player's button press into payment broadcasts.
 * Subclasses set amountNeeded and storeItemID, then call Execute. When storeItemID is set, the
 * matching external store item must be found before the popup appears; otherwise a no-connection
 * alert is shown instead. Subclasses override CurrencyPopUp to fill title, body and buttonStrings,
 * then call the base version.
 */
using UnityEngine;
using IoC;

public class AbstractNotEnoughCurrencyCommand : Command.ICommand 
{
	[Inject]
	public PaymentModel paymentModel { protected get; set; }

	[Inject]
	public IShowAlert showAlert { protected get; set; }

	[Inject]
	public IAnalytics analytics { protected get; set; }

	protected string title;
	protected string body;
	protected string[] buttonStrings;

	protected int amountNeeded;

	protected string buyButtonString = "buy";
	protected string cancelButtonString = "cancel";

	protected ExternalStoreItemID storeItemID;
	protected ExternalStoreItem item;
	
	public virtual void Execute ()
	{
		DisplayBuyMoreCurrency();
	}

	/// <summary>
	/// When storeItemID is Null, no store lookup is made and the popup is shown directly.
	/// </summary>
	private void DisplayBuyMoreCurrency ()
	{
		if(storeItemID != ExternalStoreItemID.Null)
		{
			item = paymentModel.GetExternalStoreItem(storeItemID);
			
			if(item != null)
			{
				CurrencyPopUp ();
			}
			else 
			{
				bool noConnection = true;
				if(noConnection)
				{
					NoConnection ();
				}
			}
		}
		else 
		{
			CurrencyPopUp ();
		}
	}

	/// <summary>
	/// Relies on the override having already filled title, body and buttonStrings. CurrencyCallback
	/// later receives the label of the pressed button.
	/// </summary>
	protected virtual void CurrencyPopUp ()
	{
		showAlert.Alert(title, body, buttonStrings, CurrencyCallback);
	}

	private void NoConnection ()
	{
		string noConnectionTitle = Localization.instance.Get("noConnectionTitle");
		string noConnectionBody = Localization.instance.Get("noConnectionBody");
		string [] buttonStrings = new string [] {
			Localization.instance.Get("ok")
		};

		showAlert.Alert(noConnectionTitle, noConnectionBody, buttonStrings, null);

		Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		// Clears the in-progress flag so a later payment can start.
		paymentModel.paymentInProgress = false;
	}

	private void CurrencyCallback (string buttonString)
	{
		// Matching is by label text, so subclasses must put the same strings in buttonStrings as
		// in these two fields.
		if (buttonString == buyButtonString)
		{
			paymentModel.paymentInProgress = false;
			Messenger.Broadcast<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", storeItemID);
		}
		if(buttonString == cancelButtonString)
		{
			Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		}
	}
}
