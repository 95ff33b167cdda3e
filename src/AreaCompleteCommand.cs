/*
 * Ends a normal area once its kill target is met and the field is settled. Execute counts the
 * completed area and starts EndArea, which runs a timed sequence of broadcasts to clean up,
 * generate and move to the next area. createNewArea and the model's movingArea flag keep a second
 * call from starting another sequence meanwhile.
 */
using UnityEngine;
using System.Collections;

public class AreaCompleteCommand : Command.ICommand
{
	[IoC.Inject ]public AreaModel areaModel { private get; set; }
	[IoC.Inject ]public PowerUpModel powerUpModel { private get; set; }
	[IoC.Inject ]public EnemyProjectilesModel enemyProjectilesModel { private get; set; }
	[IoC.Inject ]public PlayerProjectileModel playerProjectileModel { private get; set; }
	[IoC.Inject ]public TutorialModel tutorialModel { private get; set; }
	[IoC.Inject ]public IGenerateAreaModel generateAreaModel { private get; set; }
	[IoC.Inject ]public IAnalytics analytics { private get; set; }

	public bool forceAreaComplete { private get; set; }

	private bool createNewArea = true;

	public void Execute(){
		
		// Because && binds tighter than ||, forceAreaComplete on its own is enough to pass this
		// check, whatever the other conditions are.
		if(areaModel.areaCurrentKills >= areaModel.killsNeededToEndArea
		   && createNewArea && !tutorialModel.playTutorial && enemyProjectilesModel.ProjectilesEmpty() && playerProjectileModel.ProjectilesAwaitingToHit()
		   && powerUpModel.coinArea == PowerUpInUse.NotInUse && !generateAreaModel.movingArea || forceAreaComplete){
			generateAreaModel.movingArea = true;
			createNewArea = false;
			areaModel.areasComplete++;
			areaModel.totalAreasGoneThroughInSession++;
			forceAreaComplete = false;
			Coroutiner.StartCoroutine(EndArea());			
		}
	}

	private IEnumerator EndArea()
	{
		
		yield return new WaitForEndOfFrame();
		analytics.LogEvent("AREA_COMPLETED");
		if(areaModel.siegeArea){
			Messenger.Broadcast ("SIEGE_AREA_COMPLETE");
		}

		Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.FALSE);
		Messenger.Broadcast("REMOVE_ALL_ITEM_FROM_GRID");
		// Generation follows cleanup by 0.5 s, and MOVE_TO_NEW_AREA follows generation by 1 s.
		// createNewArea reopens only after the move broadcast.
		yield return new WaitForSeconds(.5f);
		Messenger.Broadcast("GENERATE_NEW_AREA");
		yield return new WaitForSeconds(1.0f);
		Messenger.Broadcast ("MOVE_TO_NEW_AREA");
		createNewArea = true;
	}
}
