/*
 * Draws a mystery box prize when the player has a box left. Execute consumes one box and picks a
 * random number within the model's odds range. CalculatePrize then walks the prizes in a fixed
 * order, giving each a band of numbers as wide as its odds, and the chosen prize is stored in the
 * model before the mystery box screen is requested. With no boxes left, it asks for the banner ad
 * and the level-up reward check instead.
 */
using UnityEngine;
using IoC;

public class SelectMysteryBoxPrizeCommand : Command.ICommand 
{
	/// <summary>
	/// previousValue and random are shared by the prize helpers and are reset on each draw.
	/// </summary>
	private MysteryBoxPrize prize;
	private int previousValue;
	private int random;

	public SelectMysteryBoxPrizeCommand (){}

	[Inject]
	public MysteryBoxModel mysteryBoxModel { private get; set; }
	
	
	public void Execute () 
	{
		if (mysteryBoxModel.GetMysteryBoxAmount() > 0)
		{
			mysteryBoxModel.DecreaseMysteryBoxAmount();
			prize = new MysteryBoxPrize();
			previousValue = 0;
			// Unity's integer Random.Range includes the minimum and excludes the maximum.
			random = Random.Range(mysteryBoxModel.minOdsForMysteryBox, mysteryBoxModel.maxOdsForMysteryBox);
			CalculatePrize();
			mysteryBoxModel.mysteryBoxPrize = prize;
			mysteryBoxModel.mysteryBoxPurchasedInMission++;
			Messenger.Broadcast("HIDE_BANNER_AD");
			Messenger.Broadcast("MYSTERY_BOX_SCREEN");
		}
		else 
		{	
			Messenger.Broadcast("DISPLAY_BANNER_AD");
			Messenger.Broadcast("CHECK_LEVEL_UP_REWARD");
		}
	}
	
	/// <summary>
	/// Each call's band begins where the previous one ended. Reordering or inserting calls
	/// therefore shifts which numbers select which prize.
	/// </summary>
	private void CalculatePrize()
	{	
		RegularPrize(MysteryBoxRegularType.CharacterTokenCutlass);
		RegularPrize(MysteryBoxRegularType.CharacterTokenBamboo);
	
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp2);
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp3);
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp4);
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp5);
		
		RegularPrize(MysteryBoxRegularType.Coins250);
		RegularPrize(MysteryBoxRegularType.Coins500);
		RegularPrize(MysteryBoxRegularType.Coins1000);
		RegularPrize(MysteryBoxRegularType.Coins1500);
		
		PremiumPrize(MysteryBoxPremiumType.ScoreBonusPowerUp);
		PremiumPrize(MysteryBoxPremiumType.AreaSkipPowerUp);
		
		PremiumPrize(MysteryBoxPremiumType.Coins2000);
		PremiumPrize(MysteryBoxPremiumType.Coins3000);
		PremiumPrize(MysteryBoxPremiumType.Coins4000);
		PremiumPrize(MysteryBoxPremiumType.Coins5000);
		PremiumPrize(MysteryBoxPremiumType.Ruby);
		
		GrandPrize(MysteryBoxGrandPrizeType.Coins100000);
	}
	
	//extend this to handle the new prize category
	private void RegularPrize(MysteryBoxRegularType regularPrize)
	{
		int odds = mysteryBoxModel.GetOddsForMysteryBoxPrize(regularPrize);
		int value = previousValue + odds;
		if (random > previousValue && random <= previousValue + value)
		{
			prize.type = MysteryBoxType.regular;
			prize.regular = regularPrize;
		}
		// Accumulates whether or not this prize matched, so the next band starts after this one.
		previousValue += odds;
	}
	
	/// <summary>
	/// The band runs from previousValue+1 to previousValue+odds. For example, with previousValue 90
	/// and odds 5, a random of 91 to 95 picks this prize. A prize with zero odds gets an empty
	/// band.
	/// </summary>
	private void PremiumPrize(MysteryBoxPremiumType premiumPrize)
	{
		int odds = mysteryBoxModel.GetOddsForMysteryBoxPrize(premiumPrize);
		int value = previousValue + odds;
		if (random > previousValue && random <= value)
		{
			prize.type = MysteryBoxType.premium;
			prize.premium = premiumPrize;
		}
		previousValue += odds;
	}
	
	private void GrandPrize(MysteryBoxGrandPrizeType grandPrize)
	{
		int odds = mysteryBoxModel.GetOddsForMysteryBoxPrize(grandPrize);
		int value = previousValue + odds;
		if (random > previousValue && random <= value)
		{
			prize.type = MysteryBoxType.grandPrize;
			prize.grandPrize = grandPrize;
		}
		previousValue += odds;
	}
}
