/*
 * Uses the model's warp area instead of a random pick, increments areaCounter and marks the area
 * model as a warp area. Setup adds the area's actors and moves the player to the centre. It sets
 * no kill target and sends no bomb broadcast.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class GenerateWarpAreaCommand  : GenerateAreaCommand
{
	[Inject]public GroundTemplatesModel groundTemplatesModel { private get; set; }

	protected override Transform GenerateNewArea(List<Transform> list)
	{
		// The area is not reparented here. StoreAllAreaInfoCommand already put it under the area
		// output.
		GameObject areaObject = generateAreaModel.warpArea;
		Messenger.Broadcast<Transform>("ADD_GROUND_TEMPLATE", areaObject.transform);	
		areaObject.SetActive(true);
		generateAreaModel.areaCounter++;
		areaModel.siegeArea = false;
		areaModel.introArea = false;
		areaModel.dailyChallengeArea = false;
		areaModel.coinArea = false;
		areaModel.warpArea = true;
		return areaObject.transform;
	}
	
	protected override void SetUpArea(Transform area)
	{
		List<ActorLevelData> actorDataList = generateAreaModel.GetAreaActorData(area);
		if(actorDataList != null)
		{
			for(int i=0; i<actorDataList.Count; i++)
			{
				ActorLevelData actorLevelData = actorDataList[i];
				Messenger.Broadcast<ActorLevelData>("ADD_ACTOR", actorLevelData);
			}
		}
		Messenger.Broadcast("MOVE_PLAYER_TO_CENTER");
	}
}
