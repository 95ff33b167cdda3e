/*
 * Manages counts, prices and localized labels for single-use power-ups. Counts are stored by the
 * permanent data service, and each change reads the current count, writes the adjusted value back
 * and broadcasts POWER_UP_SINGLE_USE_UPDATED. Price comes from GetSingleUseCost and its currency
 * from GetSingleUseCurrency.
 */
using UnityEngine;

public class PowerUpSingleUseModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public PowerUpSingleUseModel()
	{
	}
	
	public void IncreaseSingleUseAmount(PowerUpSingleUse singleUse, int addAmount = 1)
	{
		// Read-modify-write: with 2 stored and addAmount 3, 5 is written back.
		int amount = GetSingleUseAmount(singleUse) + addAmount;
		permanentDataService.SetSingleUseAmount(singleUse, amount);
		
		Messenger.Broadcast("POWER_UP_SINGLE_USE_UPDATED");
	}
	
	public void DecreaseSingleUseAmount(PowerUpSingleUse singleUse)
	{
		// One less than the stored count is written back whatever that count is, so 0 becomes -1.
		int amount = GetSingleUseAmount(singleUse) - 1;
		permanentDataService.SetSingleUseAmount(singleUse, amount);
		
		Messenger.Broadcast("POWER_UP_SINGLE_USE_UPDATED");
	}
	
	public int GetSingleUseAmount(PowerUpSingleUse singleUse)
	{
		return permanentDataService.GetSingleUseAmount(singleUse);
	}
	
	public InternalPaymentType GetSingleUseCurrency(PowerUpSingleUse singleUse)
	{
		// SlowDown and ClearArea are priced in premium currency and everything else in soft
		// currency, so their cost of 1 means one premium unit.
		if(singleUse == PowerUpSingleUse.SlowDown || singleUse == PowerUpSingleUse.ClearArea)
		{
			return InternalPaymentType.PremiumCurrency;
		}
		
		return InternalPaymentType.SoftCurrency;
	}
	
	public int GetSingleUseCost(PowerUpSingleUse singleUse)
	{
		switch(singleUse)
		{
			case PowerUpSingleUse.SlowDown:
				return 1;
			case PowerUpSingleUse.ClearArea:
				return 1;
			case PowerUpSingleUse.Cutlas:
				return 500;
			case PowerUpSingleUse.MysteryBox:
				return 500;
			case PowerUpSingleUse.ScoreBonus:
				return 3000;
			case PowerUpSingleUse.AreaSkip:
				return 2000;
		}
		
		// -1 marks a single-use type with no price listed above.
		return -1;
	}
	
	public string GetPowerUpSingleUseName(PowerUpSingleUse powerUpSingleUse)
	{
		string toReturn = string.Empty;
		
		// MysteryBox and any other unlisted value leave the key as string.Empty before the lookup.
		switch(powerUpSingleUse)
		{
			case PowerUpSingleUse.AreaSkip:
				toReturn = "upgradesHeadstart";
				break;
			case PowerUpSingleUse.ScoreBonus:
				toReturn = "upgradesScoreBooster";
				break;
			case PowerUpSingleUse.Cutlas:
				toReturn = "upgradesCutlass";
				break;
			case PowerUpSingleUse.SlowDown:
				toReturn = "upgradesSlowDown";
				break;
			case PowerUpSingleUse.ClearArea:
				toReturn = "upgradesClearArea";
				break;
		}
		
		return Localization.instance.Get(toReturn);
	}
	
	public string GetPowerUpSingleUseDescription(PowerUpSingleUse powerUpSingleUse)
	{
		string toReturn = string.Empty;
		
		// Same keys as the name method with a Description suffix; unlisted values fall through the
		// same way.
		switch(powerUpSingleUse)
		{
			case PowerUpSingleUse.AreaSkip:
				toReturn = "upgradesHeadstartDescription";
				break;
			case PowerUpSingleUse.ScoreBonus:
				toReturn = "upgradesScoreBoosterDescription";
				break;
			case PowerUpSingleUse.Cutlas:
				toReturn = "upgradesCutlassDescription";
				break;
			case PowerUpSingleUse.SlowDown:
				toReturn = "upgradesSlowDownDescription";
				break;
			case PowerUpSingleUse.ClearArea:
				toReturn = "upgradesClearAreaDescription";
				break;
		}
		
		return Localization.instance.Get(toReturn);
	}
}
