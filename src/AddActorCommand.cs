/*
 * Spawns one actor into the current area from level data whose actor lists change every
 * elementAreaStepper areas. AddActorByAreaCount turns the area counter into a list index and picks
 * a random entry; AddActor builds it through the factory, registers it with the area in ActorModel
 * and broadcasts ACTOR_ADDED.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Command;

public class AddActorCommand : ICommand
{
	[IoC.Inject] public IActorFactory actorFactory { private get; set; }
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	[IoC.Inject] public ActorModel model { private get; set; }
	public ActorLevelData actorLevelData{ private get; set; }

	public void Execute()
	{
		if(actorLevelData.areaDataChangedByAreaStepper != null && actorLevelData.areaDataChangedByAreaStepper.Count > 0)
		{
			AddActorByAreaCount();
		}
	}

	private void AddActorByAreaCount()
	{
		List<AreaListData> areaDataList = actorLevelData.areaDataChangedByAreaStepper;
		int generateAreaCounter = generateAreaModel.areaCounter - 1;
		int elementAreaCounterStepper = actorLevelData.elementAreaStepper;



		// Integer division steps through the lists: areaCounter 7 with a stepper of 3 gives 6 / 3
		// = 2. A stepper of 0 would throw DivideByZeroException.
		int areaDataListCounter = generateAreaCounter / elementAreaCounterStepper;


		if(areaDataListCounter >= areaDataList.Count)
		{
			areaDataListCounter = areaDataList.Count - 1;
		}

		// Only -1 / 1 gives -1 here, when the counter is 0 and the stepper 1; C# truncates toward
		// zero, so -1 / 3 is already 0.
		areaDataListCounter = areaDataListCounter == -1 ? 0 : areaDataListCounter;
		
		List<ActorData> actorDataList = areaDataList [areaDataListCounter].actorDataList;
		
		if(actorDataList.Count > 0)
		{
			// With int arguments Random.Range excludes its upper bound, so rand runs from 0 to
			// Count - 1.
			int rand = UnityEngine.Random.Range(0, actorDataList.Count);
			ActorData actorData = actorDataList [rand];

			AddActor(actorData, actorLevelData.parent);
		}
	}

	private void AddActor(ActorData actorData, Transform parent)
	{
		//if parent is NULL then use area transform, otherwise use actor data parent
		GameObject goTemp = ((Transform)generateAreaModel.currentArea).gameObject;
		
		// Use instance parent if any
		if (actorData.parent == null) 
		{
			actorData.parent = goTemp.transform;
		}
		
		// Ask factory to create View
		IActor actor = actorFactory.Create(actorData);
		
		//ensure actor belongs to particular area
		model.AddActor(actor, goTemp);
		
		// broadcast the event
		Messenger.Broadcast<IActor,ActorData>(GameEvents.ACTOR_ADDED, actor, actorData);
	}
}
