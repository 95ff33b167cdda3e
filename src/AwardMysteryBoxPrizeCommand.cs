/*
 * Grants the prize that the mystery box model currently holds. Execute reads the prize's category
 * and hands off to one handler per category. Each handler asks the model for the numeric value of
 * the chosen sub-type and adds that amount to the matching model: character tokens, single-use
 * power-ups, coins or premium currency. A prize must already be stored in the model before this
 * runs.
 */
using UnityEngine;
using IoC;

public class AwardMysteryBoxPrizeCommand : Command.ICommand 
{
	[Inject]
	public MysteryBoxModel mysteryBoxModel { private get; set; }
	[Inject]
	public UnlockTokenModel characterTokenModel { private get; set; }
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }
	
	public AwardMysteryBoxPrizeCommand (){}

	public void Execute ()
	{
		MysteryBoxType type = mysteryBoxModel.mysteryBoxPrize.type;
		// A category with no case here awards nothing.
		switch(type)
		{
			case MysteryBoxType.regular :
				RegularPrize();
				break;
			case MysteryBoxType.premium :
				PermiumPrize();
				break;
			case MysteryBoxType.grandPrize :
				GrandPrize();
				break;
		}
	}
	
	private void RegularPrize()
	{
		MysteryBoxRegularType regularPrize = mysteryBoxModel.mysteryBoxPrize.regular;

		// The amount comes from the model, not from the enum name. Coins500, for example, adds
		// whatever GetMysteryBoxTypeValue returns for it.
		int prize = mysteryBoxModel.GetMysteryBoxTypeValue(regularPrize);
		switch (regularPrize)
		{
			case MysteryBoxRegularType.CharacterTokenCutlass :
				characterTokenModel.IncreaseCharacterTokens(UnlockToken.CutlassToken, prize);
				break;
			case MysteryBoxRegularType.CharacterTokenBamboo :
				characterTokenModel.IncreaseCharacterTokens(UnlockToken.BambooToken, prize);
				break;
			// The four cutlass sub-types differ only in the value looked up above. Each adds that
			// many single-use cutlass power-ups.
			case MysteryBoxRegularType.CutlassPowerUp2 :	
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, prize);
				break;
			case MysteryBoxRegularType.CutlassPowerUp3 :
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, prize);
				break;
			case MysteryBoxRegularType.CutlassPowerUp4 :
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, prize);
				break;
			case MysteryBoxRegularType.CutlassPowerUp5 :
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, prize);
				break;
			// Every coin sub-type adds its looked-up value to the player's coin total.
			case MysteryBoxRegularType.Coins250 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
			case MysteryBoxRegularType.Coins500 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
			case MysteryBoxRegularType.Coins1000 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
			case MysteryBoxRegularType.Coins1500 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
				
		}
	}
	
	/// <summary>
	/// Premium prizes cover two power-ups, four coin amounts and premium currency, each sized by
	/// the model's value.
	/// </summary>
	private void PermiumPrize()
	{
		MysteryBoxPremiumType premiumPrize = mysteryBoxModel.mysteryBoxPrize.premium;
		int prize = mysteryBoxModel.GetMysteryBoxTypeValue(premiumPrize);
		
		switch (premiumPrize)
		{
			case MysteryBoxPremiumType.AreaSkipPowerUp :
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, prize);
				break;
			case MysteryBoxPremiumType.ScoreBonusPowerUp :
				powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus, prize);
				break;
			case MysteryBoxPremiumType.Coins2000 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
			case MysteryBoxPremiumType.Coins3000 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
			case MysteryBoxPremiumType.Coins4000 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
			case MysteryBoxPremiumType.Coins5000 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
			// Ruby adds to premium currency rather than to coins.
			case MysteryBoxPremiumType.Ruby :
				premiumCurrencyModel.IncreasePlayerPremiumCurrency(prize);
				break;
		}
	}
	
	private void GrandPrize()
	{
		// Only Coins100000 is handled below; any other grand prize value awards nothing.
		MysteryBoxGrandPrizeType grandPrize = mysteryBoxModel.mysteryBoxPrize.grandPrize;
		int prize = mysteryBoxModel.GetMysteryBoxTypeValue(grandPrize);
		
		switch (grandPrize)
		{
			case MysteryBoxGrandPrizeType.Coins100000 :
				coinsModel.IncreaseUserCoinAmount(prize);
				break;
		}
	}
}
