/*
 * Picks the next area, makes it current and sets it up, then broadcasts DRAW_NEW_AREA at the end
 * of the frame. NewArea first moves current to previous, so GenerateNewArea can avoid repeating
 * the previous area and POSITION_AREA can place the new one relative to it. Subclasses override
 * GenerateNewArea and SetUpArea to choose special areas or change the setup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GenerateAreaCommand : Command.ICommand
{
	[IoC.Inject]public IGenerateAreaModel generateAreaModel { protected get; set; }
	[IoC.Inject]public AreaModel areaModel { protected get; set; }
	[IoC.Inject]public ObjectPoolModel objectPoolModel { protected get; set; }
	
	public void Execute(){
		GenerateNewAreaAndChange();
	}
	
	private void GenerateNewAreaAndChange()
	{	
		NewArea();
		Coroutiner.StartCoroutine(Draw());
		
	}
	
	private void NewArea()
	{
		generateAreaModel.previousArea = generateAreaModel.currentArea;
		Transform area = GenerateNewArea(generateAreaModel.availableAreas);
		generateAreaModel.currentArea = area;
		SetUpArea(area);
		Messenger.Broadcast("POSITION_AREA");
	}
	
	private IEnumerator Draw()
	{
		yield return new WaitForEndOfFrame();
		Messenger.Broadcast("DRAW_NEW_AREA");
	}
	
	protected virtual Transform GenerateNewArea(List<Transform> list)
	{
		var totalAreas = list.Count;
		// The int overload of Random.Range excludes the maximum, so the index runs from 0 to
		// Count-1. An empty list makes list[0] throw.
		int randomChoose = Random.Range(0, totalAreas);
		Transform newArea = list[randomChoose];
		// Draws again until the pick differs from the previous area. With only one area, a repeat
		// is accepted.
		while(newArea == generateAreaModel.previousArea && totalAreas > 1){
			randomChoose = Random.Range(0, totalAreas);
			newArea = list[randomChoose];
		}

		Messenger.Broadcast<Transform>("ADD_GROUND_TEMPLATE", newArea);
		newArea.gameObject.SetActive(true);
		generateAreaModel.areaCounter++;
		// Every area-kind flag is cleared, which marks this as a normal area. Subclasses set their
		// own flag after calling or replacing this method.
		areaModel.siegeArea = false;
		areaModel.coinArea = false;
		areaModel.introArea = false;
		areaModel.dailyChallengeArea = false;
		areaModel.warpArea = false;
		areaModel.bossArea = false;
		return newArea;
	}
	
	protected virtual void SetUpArea(Transform area)
	{
		// The kill target is set before any actor is broadcast. A null actor list adds no actors,
		// but the bomb and MOVE_PLAYER broadcasts still go out.
		areaModel.killsNeededToEndArea = generateAreaModel.GetKillsNeedeToEndCurrentArea();
		List<ActorLevelData> actorDataList = generateAreaModel.GetAreaActorData(area);
		if(actorDataList != null)
		{
			for(int i=0; i<actorDataList.Count; i++)
			{
				ActorLevelData actorLevelData = actorDataList[i];
				Messenger.Broadcast<ActorLevelData>("ADD_ACTOR", actorLevelData);
			}
		}
		Messenger.Broadcast("ADD_ENVIRONMENT_POWER_UP_BOMB");
		Messenger.Broadcast("MOVE_PLAYER");
	}
}
