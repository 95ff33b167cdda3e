/*
 * Wraps one ActorData in the nested level-data shape and broadcasts it as ADD_ACTOR, reusing the
 * area-stepped spawn path for a single actor.
 */
using UnityEngine;
using System.Collections.Generic;
using Command;

public class CreateActorCommand : ICommand
{
	public ActorData actorData{ private get; set; }

	public void Execute()
	{
		List<ActorData> actorDataList = new List<ActorData>();
		actorDataList.Add(actorData);

		AreaListData areaListData = new AreaListData();
		areaListData.actorDataList = actorDataList;

		List<AreaListData> areaListDataList = new List<AreaListData>();
		areaListDataList.Add(areaListData);

		ActorLevelData actorLevelData = new ActorLevelData();
		// Read by AddActorCommand, a stepper of 1 avoids dividing by zero, and one list holding
		// one actor can only select this actor.
		actorLevelData.elementAreaStepper = 1;
		actorLevelData.areaDataChangedByAreaStepper = areaListDataList;

		Messenger.Broadcast<ActorLevelData>(GameEvents.ADD_ACTOR, actorLevelData);
	}
}
