/*
 * Runs the coin-magnet power-up, whose length is 10 seconds plus an upgrade bonus and a bonus for
 * the current character. On start, it calls Touched on every coin in the current area that is not
 * yet touched, which collects the coins already present. FinishPowerUp only clears the in-use flag
 * and then defers to the base class.
 */
using UnityEngine;


using IoC;
using Command;

public class PowerUpCoinMagnetCommand : AbstractPowerUpCommand 
{
	private const int LENGTH_OF_ITEM = 10; // seconds

    [Inject]
    public CoinsModel coinsModel { private get; set; }

	[Inject]
	public PlayerModel playerModel{ private get; set; }

	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	public override void Execute()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.CoinMagnet);
		PlayerCharacterType playerCharacterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(playerCharacterType,
		                                                                              	PowerUp.CoinMagnet);

        model.coinMagnet = PowerUpInUse.InUse;
        // For example, an upgrade bonus of 2 and a character bonus of 1 give 13 seconds.
        model.powerUpLengthInSeconds = LENGTH_OF_ITEM + extraTime + characterExtraTime;
		model.iconType = "Powerup_CoinMagnet";
		CollectExistingCoins();
		base.Execute();
	}
	
	private void CollectExistingCoins()
	{
		GameObject area = generateAreaModel.currentArea.gameObject;
		// If the area has a null coin list, collection is skipped.
		if(coinsModel.GetAllCoins(area) != null)
		{
			foreach(GameObject coin in coinsModel.GetAllCoins(area))
			{
				CoinTouchObject coinTouchObject = coin.GetComponent<CoinTouchObject>();
				// Coins that are already touched are skipped, so Touched runs at most once per
				// coin here.
				if(!coinTouchObject.touched)
				{
					coinTouchObject.Touched();
				}
			}
		}
	}

	protected override void FinishPowerUp()
	{
		model.coinMagnet = PowerUpInUse.NotInUse;
		base.FinishPowerUp();
	}
}
