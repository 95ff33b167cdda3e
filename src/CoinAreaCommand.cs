/*
 * While the coin-area power-up is in use, ends the coin area. A timed coroutine then runs the
 * cleanup, coin-area generation, grid fill and move broadcasts.
 */
using UnityEngine;
using System.Collections;

public class CoinAreaCommand : Command.ICommand {

	[IoC.Inject]public AreaModel areaModel { private get; set; }

	[IoC.Inject]public CoinsModel coinsModel { private get; set; }

	[IoC.Inject]public PowerUpModel powerUpModel { private get; set; }

	[IoC.Inject]public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject]public IAnalytics analytics { private get; set; }

	private bool createNewArea = true;
	
	public void Execute(){	
		if(powerUpModel.coinArea == PowerUpInUse.InUse)
		{
			// The area ends either when no coins have been collected, or when the target is
			// reached and no sequence is running. The zero case skips the createNewArea and
			// movingArea checks.
			if(coinsModel.coinsCollectedInCoinArea == 0 || (coinsModel.coinsCollectedInCoinArea >= areaModel.coinsNeededToEndCoinArea 
			    && createNewArea && !generateAreaModel.movingArea))
			{
				generateAreaModel.movingArea = true;
				createNewArea = false;
				areaModel.totalAreasGoneThroughInSession++;
				coinsModel.coinsCollectedInCoinArea = 0;
				Coroutiner.StartCoroutine(EndArea());
			}
		}
	}

	private IEnumerator EndArea()
	{
		analytics.LogEvent("AREA_COMPLETED");
		analytics.LogEvent("COIN_AREA");
		// Unlike the normal area end, this cleanup allows coins to drop.
		Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.TRUE);
		Messenger.Broadcast("REMOVE_ALL_ITEM_FROM_GRID");
		yield return new WaitForSeconds(.5f);
		Messenger.Broadcast("GENERATE_COIN_AREA");
		Messenger.Broadcast("FILL_GRID_WITH_COINS");
		yield return new WaitForSeconds(1.0f);
		Messenger.Broadcast ("MOVE_TO_NEW_AREA");
		// createNewArea reopens only after MOVE_TO_NEW_AREA, 1.5 s after the sequence starts.
		createNewArea = true;
	}
}
