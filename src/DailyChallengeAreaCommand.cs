/*
 * Leaves the current area for a daily challenge area. It marks the area as moving and counts it
 * for the session. A coroutine then cleans up with coin drops allowed, waits 0.5 s before
 * generating the daily challenge area, and waits 1 s more before moving to it.
 */
using UnityEngine;
using System.Collections;

public class DailyChallengeAreaCommand : Command.ICommand
{
	[IoC.Inject ]public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject ]public AreaModel areaModel { private get; set; }

	[IoC.Inject ]public IAnalytics analytics { private get; set; }

	public void Execute(){		
		generateAreaModel.movingArea = true;
		areaModel.totalAreasGoneThroughInSession++;
		Coroutiner.StartCoroutine(EndArea());
	}

	private IEnumerator EndArea()
	{
		analytics.LogEvent("AREA_COMPLETED");
		analytics.LogEvent("DAILY_CHALLENGE_AREA");
		Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.TRUE);
		Messenger.Broadcast("REMOVE_ALL_ITEM_FROM_GRID");
		yield return new WaitForSeconds(.5f);
		Messenger.Broadcast("GENERATE_DAILY_CHALLENGE_AREA");
		yield return new WaitForSeconds(1.0f);
		Messenger.Broadcast ("MOVE_TO_NEW_AREA");
	}
}
