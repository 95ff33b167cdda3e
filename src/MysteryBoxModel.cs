/*
 * Supplies the value and draw weight of each mystery box prize across three tiers: regular,
 * premium and grand. It counts boxes collected on the map in memory and keeps the per-mission
 * purchase count in permanentDataService. Same-named overloads are picked by the prize enum type
 * passed in, and each returns 0 for a value it does not list.
 */
using UnityEngine;
using IoC;
public class MysteryBoxModel
{
    public MysteryBoxPrize mysteryBoxPrize;
    
    /// <summary>
    /// This count lives only in this instance, unlike mysteryBoxPurchasedInMission, which is stored
    /// through permanentDataService.
    /// </summary>
    private int mysteryBoxCollected = 0;    //How many mystery boxes have been collected on the map
    /// <summary>
    /// These are the bounds of the odds range. The regular weights sum to 9294 and the premium
    /// weights to 705, both within 1 to 10000.
    /// </summary>
    public int minOdsForMysteryBox = 1;
    public int maxOdsForMysteryBox = 10000;
    
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
    public int mysteryBoxPurchasedInMission { 
		get { return permanentDataService.mysteryBoxPurchasedInMission; } 
		set { permanentDataService.mysteryBoxPurchasedInMission = value; }
    }
	
	public int GetMysteryBoxAmount() { return mysteryBoxCollected; }
	public void IncreaseMysteryBoxAmount() { mysteryBoxCollected++; }
	public void DecreaseMysteryBoxAmount() { mysteryBoxCollected--; }
	
	
	public int GetMysteryBoxTypeValue(MysteryBoxRegularType type)
	{
		// Coin prizes give their coin amount, the cutlass power-ups give the number in their name,
		// and the character tokens give 1.
		switch(type)
		{
			case MysteryBoxRegularType.CharacterTokenCutlass:
				return 1;
			case MysteryBoxRegularType.CharacterTokenBamboo:
				return 1;
			case MysteryBoxRegularType.Coins1000:
				return 1000;
			case MysteryBoxRegularType.Coins1500:
				return 1500;
			case MysteryBoxRegularType.Coins250:
				return 250;
			case MysteryBoxRegularType.Coins500:
				return 500;
			case MysteryBoxRegularType.CutlassPowerUp2:
				return 2;
			case MysteryBoxRegularType.CutlassPowerUp3:
				return 3;
			case MysteryBoxRegularType.CutlassPowerUp4:
				return 4;
			case MysteryBoxRegularType.CutlassPowerUp5:
				return 5;
		}
		return 0;
	}
	
	public int GetMysteryBoxTypeValue(MysteryBoxPremiumType type)
	{
		// Coin prizes give their coin amount, while the score bonus, area skip and ruby prizes
		// give 1.
		switch(type)
		{
			case MysteryBoxPremiumType.ScoreBonusPowerUp:
				return 1;
			case MysteryBoxPremiumType.AreaSkipPowerUp:
				return 1;
			case MysteryBoxPremiumType.Coins2000:
				return 2000;
			case MysteryBoxPremiumType.Coins3000:
				return 3000;
			case MysteryBoxPremiumType.Coins4000:
				return 4000;
			case MysteryBoxPremiumType.Coins5000:
				return 5000;
			case MysteryBoxPremiumType.Ruby:
				return 1;
		}
		return 0;
	}
	
	public int GetMysteryBoxTypeValue(MysteryBoxGrandPrizeType type)
	{
		switch(type)
		{
			case MysteryBoxGrandPrizeType.Ruby:
				return 100000;
		}
		return 0;
	}
	
	public int GetOddsForMysteryBoxPrize(MysteryBoxRegularType prize)
	{
		// These are weights, not percentages. Against the 9294 total, Coins250 at 1500 is about
		// 16% and Coins1500 at 300 is about 3%.
		switch(prize)
		{
			case MysteryBoxRegularType.CharacterTokenCutlass:
				return 1440;
			case MysteryBoxRegularType.CharacterTokenBamboo:
				return 1404;
			case MysteryBoxRegularType.CutlassPowerUp2:
				return 1400;
			case MysteryBoxRegularType.CutlassPowerUp3:
				return 800;
			case MysteryBoxRegularType.CutlassPowerUp4:
				return 700;
			case MysteryBoxRegularType.CutlassPowerUp5:
				return 400;
			case MysteryBoxRegularType.Coins250:
				return 1500;
			case MysteryBoxRegularType.Coins500:
				return 1000;
			case MysteryBoxRegularType.Coins1000:
				return 350;
			case MysteryBoxRegularType.Coins1500:
				return 300;
		}
		
		return 0;
	}
	
	public int GetOddsForMysteryBoxPrize(MysteryBoxPremiumType prize)
	{
		// Premium weights total 705, and AreaSkipPowerUp at 350 takes about half of that.
		switch(prize)
		{
			case MysteryBoxPremiumType.ScoreBonusPowerUp:
				return 150;
			case MysteryBoxPremiumType.AreaSkipPowerUp:
				return 350;
			case MysteryBoxPremiumType.Coins2000:
				return 70;
			case MysteryBoxPremiumType.Coins3000:
				return 40;
			case MysteryBoxPremiumType.Coins4000:
				return 25;
			case MysteryBoxPremiumType.Coins5000:
				return 20;
			case MysteryBoxPremiumType.Ruby:
				return 50;
		}
		
		return 0;
	}
	
	public int GetOddsForMysteryBoxPrize(MysteryBoxGrandPrizeType type)
	{
		switch(type)
		{
			case MysteryBoxGrandPrizeType.Ruby:
				return 1;
		}
		return 0;
	}
}
