/*
 * Holds purchase state and the catalogue of external store items, and maps in-game currency needs
 * to store packs. The item list is static, so every instance shares the list last passed to
 * SetExternalStoreItems. The two CurrencyNeeded methods walk the pack values from
 * GetInternalCurrencyValue in rising order and return the first pack worth more than the
 * shortfall, or Null when none is large enough.
 */
using System.Collections.Generic;

public class PaymentModel
{
	private static List<ExternalStoreItem> externalStoreItems = new List<ExternalStoreItem>();
	
	public bool connectionFail = false;
	
	private bool _paymentInProgress;
	
	public int softCurrencyAmountNeeded;
	public int premiumCurrencyAmountNeeded;
	
	public int tokensNeeded;
	
	/// <summary>
	/// Every set broadcasts, even when the value does not change: true shows the purchase screen,
	/// false hides it.
	/// </summary>
	public bool paymentInProgress
	{
		get{ return _paymentInProgress; }
		set
		{ 
			_paymentInProgress = value;
			
			if(_paymentInProgress)
			{
				Messenger.Broadcast("DISPLAY_PURCHASE_SCREEN");
			}
			else
			{
				Messenger.Broadcast("HIDE_PURCHASE_SCREEN");
			}
		}
	}
	
	/// <summary>
	/// Replaces the shared list reference and then broadcasts, so listeners read the new items.
	/// </summary>
	public void SetExternalStoreItems(List<ExternalStoreItem> items)
	{
		externalStoreItems = items;
		
		Messenger.Broadcast("EXTERNAL_STORE_ITEMS_ADDED");
	}
	
	public ExternalStoreItem GetExternalStoreItem(ExternalStoreItemID id)
	{
		// Linear scan that matches the product identifier against the enum member's name; returns
		// null when no item matches, including before any list has been set.
		for(int i = 0; i < externalStoreItems.Count; i++)
		{
			if(externalStoreItems[i].productIdentifier == id.ToString())
			{
				return externalStoreItems[i];
			}
		}
		
		return null;
	}
	
	public ExternalStoreItemID GetExternalStoreItemIDFromSoftCurrencyNeeded(int amountNeeded)
	{
		// The test is strict: 40000 is not below 33250 but is below 175000, giving ChaliceOfCoins;
		// exactly 33250 also gives ChaliceOfCoins, and 500000 or more gives Null.
		if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.BagOfCoins))
		{
			return ExternalStoreItemID.BagOfCoins;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.ChaliceOfCoins))
		{
			return ExternalStoreItemID.ChaliceOfCoins;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.ChestOfCoins))
		{
			return ExternalStoreItemID.ChestOfCoins;
		}
		
		return ExternalStoreItemID.Null;
	}
	
	public ExternalStoreItemID GetExternalStoreItemIDFromPremiumCurrencyNeeded(int amountNeeded)
	{
		// Same strict ladder for rubies: 10 needed is not below 6 but is below 28, so
		// CrownOfRubies is chosen; 1000 or more returns Null.
		if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.PileOfRubies))
		{
			return ExternalStoreItemID.PileOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.CrownOfRubies))
		{
			return ExternalStoreItemID.CrownOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.BagOfRubies))
		{
			return ExternalStoreItemID.BagOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.PurseOfRubies))
		{
			return ExternalStoreItemID.PurseOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.CartOfRubies))
		{
			return ExternalStoreItemID.CartOfRubies;
		}
		else if(amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.VaultOfRubies))
		{
			return ExternalStoreItemID.VaultOfRubies;
		}
		
		return ExternalStoreItemID.Null;
	}
	
	public int GetInternalCurrencyValue(ExternalStoreItemID id)
	{
		switch(id)
		{
			case ExternalStoreItemID.PileOfRubies:
				return 6;
			case ExternalStoreItemID.CrownOfRubies:
				return 28;
			case ExternalStoreItemID.BagOfRubies:
				return 70;
			case ExternalStoreItemID.PurseOfRubies:
				return 150;
			case ExternalStoreItemID.CartOfRubies:
				return 420;
			case ExternalStoreItemID.VaultOfRubies:
				return 1000;
			case ExternalStoreItemID.BagOfCoins:
				return 33250;
			case ExternalStoreItemID.ChaliceOfCoins:
				return 175000;
			case ExternalStoreItemID.ChestOfCoins:
				return 500000;
		}
		
		// -1 for IDs that are not currency packs, such as DoubleCoins.
		return -1;
	}
	
	public bool ExternalStoreItemIsNonConsumeable(ExternalStoreItemID id)
	{
		switch(id)
		{
			case ExternalStoreItemID.DoubleCoins:
				return true;
		}
		return false;
	}
	
	public bool ExternalStoreItemIDIsPremiumCurrency(ExternalStoreItemID id)
	{
		switch(id)
		{
			case ExternalStoreItemID.PileOfRubies:
			case ExternalStoreItemID.CrownOfRubies:
			case ExternalStoreItemID.BagOfRubies:
			case ExternalStoreItemID.PurseOfRubies:
			case ExternalStoreItemID.CartOfRubies:
			case ExternalStoreItemID.VaultOfRubies:
				return true;
		}
		
		return false;
	}
	
	public bool ExternalStoreItemIDIsSoftCurrency(ExternalStoreItemID id)
	{
		switch(id)
		{
			case ExternalStoreItemID.BagOfCoins:
			case ExternalStoreItemID.ChaliceOfCoins:
			case ExternalStoreItemID.ChestOfCoins:
				return true;
		}
		
		return false;
	}
}
