/*
 * Runs the coin-area power-up. Execute marks it in use, sets its length, resets the coin-area coin
 * tally and broadcasts the start sound, event and music before calling base.Execute. FinishPowerUp
 * sends FINISH_COIN_AREA at once, or waits for the next DRAW_NEW_AREA if the area is still moving.
 */
using UnityEngine;
using IoC;
using Command;

public class PowerUpCoinAreaCommand : AbstractPowerUpCommand
{
	private const int LENGTH_OF_ITEM = 10; // seconds
	
	[Inject]
	public CoinsModel coinModel { private get; set; }
	
	public override void Execute()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.CoinArea);

        model.coinArea = PowerUpInUse.InUse;
        // Length is 10 seconds plus the upgrade bonus; for example, an upgrade bonus of 3 gives 13
        // seconds.
        model.powerUpLengthInSeconds = LENGTH_OF_ITEM + extraTime;
		model.iconType = "Powerup_CoinFarmer";
		coinModel.coinsCollectedInCoinArea = 0;
        Messenger.Broadcast(MessengerIds.PLAY_AUDIO, AudioType.ExplodingBarrel);
		Messenger.Broadcast(MessengerIds.COIN_AREA);
		Messenger.Broadcast(MessengerIds.PLAY_COIN_RUSH_MUSIC);
		
		base.Execute();
	}

	protected override void FinishPowerUp()
	{
		model.coinArea = PowerUpInUse.NotInUse;
        Messenger.Broadcast(MessengerIds.STOP_COIN_RUSH_MUSIC);
		
		if(!generateAreaModel.movingArea)
		{
			Messenger.Broadcast(MessengerIds.FINISH_COIN_AREA);
		}
		else
		{
			// This is a one-shot listener: PlayerFinishedMoving removes itself before it
			// broadcasts the finish.
			Messenger.AddListener(MessengerIds.DRAW_NEW_AREA, PlayerFinishedMoving);
		}

		base.FinishPowerUp();
	}

    private void PlayerFinishedMoving()
    {
        Messenger.RemoveListener(MessengerIds.DRAW_NEW_AREA, PlayerFinishedMoving);
        Messenger.Broadcast(MessengerIds.FINISH_COIN_AREA);
    }
}
