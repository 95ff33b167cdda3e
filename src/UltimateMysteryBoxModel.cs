/*
 * Gives the draw weights and values of ultimate mystery box prizes, plus localized names and
 * descriptions of the eight treasures, and records owned treasures in permanentDataService. The
 * ultimateMysteryBoxPrize field holds the chosen prize. GetUltimateMysteryBoxTypeValue reads that
 * field instead of taking a parameter, so the field must be set first. SetTreasureCollected turns
 * treasure prizes into treasures and stores each treasure only once.
 */
using UnityEngine;
using IoC;

public class UltimateMysteryBoxModel
{
    public UltimateMysteryBoxPrize ultimateMysteryBoxPrize;
    
	/// <summary>
	/// Kept only in memory, unlike the treasures, which are stored through permanentDataService.
	/// </summary>
	private bool _ultimateMysteryBoxCollected = false;
    /// <summary>
    /// The prize weights in GetOddsForUltimateMysteryBoxPrize add up to exactly 10000, the same as
    /// this maximum.
    /// </summary>
    public int minOdsForUltimateMysteryBox = 1;
    public int maxOdsForUltimateMysteryBox = 10000;
	
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public bool ultimateMysteryBoxCollected {
		get { return _ultimateMysteryBoxCollected; } 
		set { _ultimateMysteryBoxCollected = value; }
	}
	
	/// <summary>
	/// Reads ownership from permanentDataService on each call; nothing is cached here.
	/// </summary>
	public bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure)
	{
		return permanentDataService.GetDoesPlayerHaveTreasure(treasure);
	}

    /// <summary>
    /// This private overload takes a treasure. The public overload with the same name takes a prize
    /// and decides whether to call this one.
    /// </summary>
    private void SetTreasureCollected(UltimateMysteryBoxTreasure treasure)
    {
		permanentDataService.SetTreasureCollected(treasure);
    }
	
	public string GetTreasureName(UltimateMysteryBoxTreasure treasure)
	{
		string treasureString = string.Empty;
		// Maps each treasure to its localization key; GoldenPoo uses the treasureGoldenTrophy key.
		switch(treasure)
		{
			case UltimateMysteryBoxTreasure.Coffee:
				treasureString = "treasureCoffee";
				break;
			case UltimateMysteryBoxTreasure.SurfBoard:
				treasureString = "treasureSurfBoard";
				break;
			case UltimateMysteryBoxTreasure.BowlingPin:
				treasureString = "treasureBowlingPin";
				break;
			case UltimateMysteryBoxTreasure.Burger:
				treasureString = "treasureBurger";
				break;
			case UltimateMysteryBoxTreasure.GoldenPoo:
				treasureString = "treasureGoldenTrophy";
				break;
			case UltimateMysteryBoxTreasure.CupCake:
				treasureString = "treasureCupCake";
				break;
			case UltimateMysteryBoxTreasure.TeddyBear:
				treasureString = "treasureTeddyBear";
				break;
			case UltimateMysteryBoxTreasure.SunGlasses:
				treasureString = "treasureSunGlassess";
				break;
		}
		
		// Returns the localized text that the key looks up, not the key itself.
		return Localization.instance.Get(treasureString);
	}
	
	public string GetTreasureDescription(UltimateMysteryBoxTreasure treasure)
	{
		string treasureString = string.Empty;
		// Maps each treasure to a description key, which is then looked up in Localization.
		switch(treasure)
		{
			case UltimateMysteryBoxTreasure.Coffee:
				treasureString = "treasureCoffeeDescription";
				break;
			case UltimateMysteryBoxTreasure.SurfBoard:
				treasureString = "treasureSurfBoardDescription";
				break;
			case UltimateMysteryBoxTreasure.BowlingPin:
				treasureString = "treasureBowlingPinDescription";
				break;
			case UltimateMysteryBoxTreasure.Burger:
				treasureString = "treasureSurfBurgerDescription";
				break;
			case UltimateMysteryBoxTreasure.GoldenPoo:
				treasureString = "treasureGoldenTrophyDescription";
				break;
			case UltimateMysteryBoxTreasure.CupCake:
				treasureString = "treasureCupCakeDescription";
				break;
			case UltimateMysteryBoxTreasure.TeddyBear:
				treasureString = "treasureTeddyBearDescription";
				break;
			case UltimateMysteryBoxTreasure.SunGlasses:
				treasureString = "treasureSunGlassessDescription";
				break;
		}
		
		return Localization.instance.Get(treasureString);
	}
	
	
	public int GetOddsForUltimateMysteryBoxPrize(UltimateMysteryBoxPrize prize)
	{
		// The three 1500 entries together take 4500 of the 10000 total (45%), while Coins_250000
		// at 1 is a 1-in-10000 share. Treasure weights fall from 130 to 50 as the treasure number
		// rises.
		switch(prize)
		{
			case UltimateMysteryBoxPrize.CharacterTokenBamboo_3:
			case UltimateMysteryBoxPrize.CharacterTokenCutlass_3:
			case UltimateMysteryBoxPrize.Cutlasses_5:
				return 1500;
			case UltimateMysteryBoxPrize.Cutlasses_10:
				return 750;
			case UltimateMysteryBoxPrize.Cutlasses_15:
				return 500; 
			case UltimateMysteryBoxPrize.Coins_2500:
				return 1274;
			case UltimateMysteryBoxPrize.Coins_5000:
				return 750;
			case UltimateMysteryBoxPrize.Coins_7500:
				return 500;
			case UltimateMysteryBoxPrize.Coins_10000:
				return 250;
			case UltimateMysteryBoxPrize.ScoreBonus_3:
				return 250;
			case UltimateMysteryBoxPrize.AreaSkip_3:
				return 500;
			case UltimateMysteryBoxPrize.Treasure_1:
				return 130;
			case UltimateMysteryBoxPrize.Treasure_2:
				return 120;
			case UltimateMysteryBoxPrize.Treasure_3:
				return 100;
			case UltimateMysteryBoxPrize.Treasure_4:
				return 90;
			case UltimateMysteryBoxPrize.Treasure_5:
				return 80;
			case UltimateMysteryBoxPrize.Treasure_6:
				return 70;
			case UltimateMysteryBoxPrize.Treasure_7:
				return 60;
			case UltimateMysteryBoxPrize.Treasure_8:
				return 50;
			case UltimateMysteryBoxPrize.Ruby_3:
				return 25;
            case UltimateMysteryBoxPrize.Coins_250000:
                return 1;
		}
		
		return 0;
	}
	
	public int GetUltimateMysteryBoxTypeValue()
	{
		// Gives the count or amount in the prize's name; for example, Coins_7500 gives 7500 and
		// Cutlasses_10 gives 10. Treasure prizes are not listed and give 0.
		switch(ultimateMysteryBoxPrize)
		{
            case UltimateMysteryBoxPrize.CharacterTokenBamboo_3:
            case UltimateMysteryBoxPrize.CharacterTokenCutlass_3:
                return 3;
			case UltimateMysteryBoxPrize.Cutlasses_5:
				return 5;
			case UltimateMysteryBoxPrize.Cutlasses_10:
				return 10;
			case UltimateMysteryBoxPrize.Cutlasses_15:
				return 15; 
			case UltimateMysteryBoxPrize.Coins_2500:
				return 2500;
			case UltimateMysteryBoxPrize.Coins_5000:
				return 5000;
			case UltimateMysteryBoxPrize.Coins_7500:
				return 7500;
			case UltimateMysteryBoxPrize.Coins_10000:
				return 10000;
			case UltimateMysteryBoxPrize.ScoreBonus_3:
			case UltimateMysteryBoxPrize.AreaSkip_3:
				return 3;
			case UltimateMysteryBoxPrize.Ruby_3:
				return 3;
            case UltimateMysteryBoxPrize.Coins_250000:
                return 250000;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Treasure_1 to Treasure_8 map in order to Coffee, SurfBoard, BowlingPin, Burger, GoldenPoo,
	/// CupCake, TeddyBear and SunGlasses.
	/// </summary>
	public bool SetTreasureCollected(UltimateMysteryBoxPrize prize)
	{
		UltimateMysteryBoxTreasure treasure = UltimateMysteryBoxTreasure.Coffee;
		switch(prize)
		{
			case UltimateMysteryBoxPrize.Treasure_1:
				treasure = UltimateMysteryBoxTreasure.Coffee;
				break;
			case UltimateMysteryBoxPrize.Treasure_2:
				treasure = UltimateMysteryBoxTreasure.SurfBoard;
				break;
			case UltimateMysteryBoxPrize.Treasure_3:
				treasure = UltimateMysteryBoxTreasure.BowlingPin;
				break;
			case UltimateMysteryBoxPrize.Treasure_4:
				treasure = UltimateMysteryBoxTreasure.Burger;
				break;
			case UltimateMysteryBoxPrize.Treasure_5:
				treasure = UltimateMysteryBoxTreasure.GoldenPoo;
				break;
			case UltimateMysteryBoxPrize.Treasure_6:
				treasure = UltimateMysteryBoxTreasure.CupCake;
				break;
			case UltimateMysteryBoxPrize.Treasure_7:
				treasure = UltimateMysteryBoxTreasure.TeddyBear;
				break;
			case UltimateMysteryBoxPrize.Treasure_8:
				treasure = UltimateMysteryBoxTreasure.SunGlasses;
				break;
		}
		
		// Returns true only when the treasure is new and gets stored. A duplicate returns false
		// and nothing is written, so callers can tell a repeat draw.
		if(!GetDoesPlayerHaveTreasure(treasure))
		{
			SetTreasureCollected(treasure);
			return true;
		}
		
		return false;
	}

}
