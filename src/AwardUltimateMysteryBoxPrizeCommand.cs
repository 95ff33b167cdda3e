/*
 * Grants the ultimate mystery box prize stored in the model. AwardPrize looks up the prize's value
 * once, then adds it to tokens, cutlass power-ups, coins, score bonus or area skip power-ups, or
 * premium currency. Several sizes of one kind share a case because the amount comes from the
 * model, not from the label. Treasure prizes go through AwardTreasure, which records the treasure
 * in the model and may grant area skips instead.
 */
using UnityEngine;
using IoC;

public class AwardUltimateMysteryBoxPrizeCommand : Command.ICommand 
{
	[Inject]
	public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set; }
	[Inject]
	public UnlockTokenModel characterTokenModel { private get; set; }
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }
	
	public AwardUltimateMysteryBoxPrizeCommand (){}

	public void Execute ()
	{
		AwardPrize();
	}

	private void AwardPrize()
	{
		UltimateMysteryBoxPrize prize = ultimateMysteryBoxModel.ultimateMysteryBoxPrize;
		// The value is read before the switch, for the stored prize; the treasure cases do not use
		// it.
		int prizeValue = ultimateMysteryBoxModel.GetUltimateMysteryBoxTypeValue();
		switch(prize)
		{
				//UNLOCK TOKENS. INFINITE
			case UltimateMysteryBoxPrize.CharacterTokenBamboo_3 :
				characterTokenModel.IncreaseCharacterTokens(UnlockToken.BambooToken, prizeValue);
				break;
			case UltimateMysteryBoxPrize.CharacterTokenCutlass_3 :
				characterTokenModel.IncreaseCharacterTokens(UnlockToken.CutlassToken, prizeValue);
				break;

				//CUTLASSES
			case UltimateMysteryBoxPrize.Cutlasses_5 :
			case UltimateMysteryBoxPrize.Cutlasses_10 :
			case UltimateMysteryBoxPrize.Cutlasses_15 :
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, prizeValue);
				break;

				//COINS
			case UltimateMysteryBoxPrize.Coins_250000 :
			case UltimateMysteryBoxPrize.Coins_2500 :
			case UltimateMysteryBoxPrize.Coins_5000 :
			case UltimateMysteryBoxPrize.Coins_7500 :
			case UltimateMysteryBoxPrize.Coins_10000 :
				coinsModel.IncreaseUserCoinAmount(prizeValue);
				break;

				//POWERUPS
			case UltimateMysteryBoxPrize.ScoreBonus_3 :
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus, prizeValue);
				break;

				//POWERUPS
			case UltimateMysteryBoxPrize.AreaSkip_3:
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, prizeValue);
				break;


				//RUBIES
			case UltimateMysteryBoxPrize.Ruby_3 :
				premiumCurrencyModel.IncreasePlayerPremiumCurrency(prizeValue);
				break;

				//TREASURE
			case UltimateMysteryBoxPrize.Treasure_1:
			case UltimateMysteryBoxPrize.Treasure_2:
			case UltimateMysteryBoxPrize.Treasure_3:
			case UltimateMysteryBoxPrize.Treasure_4:
			case UltimateMysteryBoxPrize.Treasure_5:
			case UltimateMysteryBoxPrize.Treasure_6:
			case UltimateMysteryBoxPrize.Treasure_7:
			case UltimateMysteryBoxPrize.Treasure_8:
				AwardTreasure(prize);
				break;
		}
	}
	/// <summary>
	/// The result of SetTreasureCollected decides the outcome. When it returns false, area skip
	/// power-ups are added using the area-skip value. When it returns true, nothing further is
	/// added here.
	/// </summary>
	private void AwardTreasure (UltimateMysteryBoxPrize prize)
	{
		bool shouldSkipArea = ultimateMysteryBoxModel.SetTreasureCollected(prize);
		if(!shouldSkipArea)
		{
			// Overwriting the model's prize makes the next value lookup return the area-skip
			// amount. It also leaves the model holding AreaSkip_3 afterwards.
			ultimateMysteryBoxModel.ultimateMysteryBoxPrize = UltimateMysteryBoxPrize.AreaSkip_3;
			int prizeValue = ultimateMysteryBoxModel.GetUltimateMysteryBoxTypeValue();
			powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, prizeValue);
		}
	}
}
