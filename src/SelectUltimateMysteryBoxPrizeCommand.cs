/*
 * Draws an ultimate mystery box prize once a collected box is flagged. Execute clears the flag, so
 * another call without a new collection takes the else path. It then picks a random number in the
 * model's odds range and runs Calculate over the prizes in a fixed order, each claiming a run of
 * numbers sized by its odds. The result is written to the model and the ultimate box screen is
 * requested. Without a collected box, it asks for the banner ad and the regular mystery box check.
 */
using UnityEngine;
using IoC;

public class SelectUltimateMysteryBoxPrizeCommand : Command.ICommand 
{
	private UltimateMysteryBoxPrize prize;
	private int previousValue;
	private int random;
	
	public SelectUltimateMysteryBoxPrizeCommand (){}
	
	[Inject]
	public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set; }

	public void Execute () 
	{
		if (ultimateMysteryBoxModel.ultimateMysteryBoxCollected == true)
		{
			ultimateMysteryBoxModel.ultimateMysteryBoxCollected = false;
			
			previousValue = 0;
			// Unity's integer Random.Range includes the minimum and excludes the maximum.
			random = Random.Range(ultimateMysteryBoxModel.minOdsForUltimateMysteryBox, ultimateMysteryBoxModel.maxOdsForUltimateMysteryBox);
			CalculatePrize();
			ultimateMysteryBoxModel.ultimateMysteryBoxPrize = prize;
			
			Messenger.Broadcast("HIDE_BANNER_AD");
			Messenger.Broadcast("ULTIMATE_MYSTERY_BOX_SCREEN");
		}
		else 
		{	
			Messenger.Broadcast("DISPLAY_BANNER_AD");
			Messenger.Broadcast("CHECK_MYSTERY_BOX");
		}
	}

	/// <summary>
	/// Bands are laid end to end in this call order, so moving a line changes which random numbers
	/// map to which prize.
	/// </summary>
	private void CalculatePrize()
	{
		Calculate(UltimateMysteryBoxPrize.CharacterTokenBamboo_3);
		Calculate(UltimateMysteryBoxPrize.CharacterTokenCutlass_3);
		
		Calculate(UltimateMysteryBoxPrize.Cutlasses_5);
		Calculate(UltimateMysteryBoxPrize.Cutlasses_10);
		Calculate(UltimateMysteryBoxPrize.Cutlasses_15);
		
		Calculate(UltimateMysteryBoxPrize.Coins_2500);
		Calculate(UltimateMysteryBoxPrize.Coins_5000);
		Calculate(UltimateMysteryBoxPrize.Coins_7500);
		Calculate(UltimateMysteryBoxPrize.Coins_10000);
		
		Calculate(UltimateMysteryBoxPrize.ScoreBonus_3);
		Calculate(UltimateMysteryBoxPrize.AreaSkip_3);
		
		Calculate(UltimateMysteryBoxPrize.Treasure_1);
		Calculate(UltimateMysteryBoxPrize.Treasure_2);
		Calculate(UltimateMysteryBoxPrize.Treasure_3);
		Calculate(UltimateMysteryBoxPrize.Treasure_4);
		Calculate(UltimateMysteryBoxPrize.Treasure_5);
		Calculate(UltimateMysteryBoxPrize.Treasure_6);
		Calculate(UltimateMysteryBoxPrize.Treasure_7);
		Calculate(UltimateMysteryBoxPrize.Treasure_8);
		
		Calculate(UltimateMysteryBoxPrize.Ruby_3);
		Calculate(UltimateMysteryBoxPrize.Coins_250000);
	}

	private void Calculate(UltimateMysteryBoxPrize currentPrize)
	{
		int odds = ultimateMysteryBoxModel.GetOddsForUltimateMysteryBoxPrize(currentPrize);
		int value = previousValue + odds;
		if (random > previousValue && random <= previousValue + value)
			prize = currentPrize;
		// Added even when this prize was chosen, keeping previousValue equal to the odds summed so
		// far.
		previousValue += odds;
	}
}
