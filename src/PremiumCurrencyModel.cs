/*
 * Adjusts the persisted premium currency and broadcasts the new balance on each change. It also
 * works out a continue cost that grows with each IncreaseContinueCost call.
 */
using UnityEngine;

public class PremiumCurrencyModel {
	
	private int continueAmount;
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }
	
	public int playerPremiumCurrency
	{
		get{
			return permanentDataService.playerPremiumCurrency;
		}
		private set{
			permanentDataService.playerPremiumCurrency = value;
		}
	}
	
	public void IncreasePlayerPremiumCurrency(int amount = 1){
		playerPremiumCurrency += amount;
		Messenger.Broadcast<int>("PREMIUM_CURRENCY_UPDATE", playerPremiumCurrency);
	}
	
	public void DecreasePlayerPremiumCurrency(int amount = 1){
		playerPremiumCurrency -= amount;
		Messenger.Broadcast<int>("PREMIUM_CURRENCY_UPDATE", playerPremiumCurrency);
	}
	
	public void IncreaseContinueCost()
	{
		continueAmount ++;
	}
	
	/// <summary>
	/// The cost doubles per step from 1 to 128. Before any increase it is 1, after three increases
	/// it is 4, and from eight increases on it stays 128.
	/// </summary>
	public int GetContinueCost()
	{
		switch(continueAmount)
		{
		case 1:
			return 1;
		case 2:
			return 2;
		case 3:
			return 4;
		case 4:
			return 8;
		case 5:
			return 16;
		case 6:
			return 32;
		case 7:
			return 64;
		case 8:
			return 128;
		default:
			if(continueAmount > 8){
				return 128;
			}
			return 1;
		}
	}
}
