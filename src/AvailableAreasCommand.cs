/*
 * Keeps the model's lists of available normal and siege areas in step with the area counter. Areas
 * the model reports for the current count are added without duplicates. Then the areas it reports
 * for removal after that count are taken out. Because adds run before removes, an area in both
 * reports ends up unavailable.
 */
using UnityEngine;
using System.Collections.Generic;

public class AvailableAreasCommand : Command.ICommand
{
	[IoC.Inject]public IGenerateAreaModel generateAreaModel { private get; set; }
	
	public void Execute(){
		AddAreas(AreaType.Area, generateAreaModel.availableAreas);
		AddAreas(AreaType.Siege, generateAreaModel.availableSiegeAreas);
		
		RemoveAreas(AreaType.Area, generateAreaModel.availableAreas);
		RemoveAreas(AreaType.Siege, generateAreaModel.availableSiegeAreas);
	}
	
	private void AddAreas(AreaType areaType, List<Transform> list)
	{
		var areaCounter = generateAreaModel.areaCounter;
		List<Transform> areaList = generateAreaModel.GetDisplayFromAreaCount(areaCounter, areaType);
		if(areaList != null)
		{
			for(int i=0; i<areaList.Count; i++)
			{
				Transform area = areaList[i];
				if(!list.Contains(area))
				{
					list.Add(area);
				}
			}
		}
	}
	
	private void RemoveAreas(AreaType areaType, List<Transform> list)
	{
		var areaCounter = generateAreaModel.areaCounter;
		// At counter 0 no removal list is requested, so nothing is removed.
		if(areaCounter > 0)
		{
			List<Transform> removeAreaList = generateAreaModel.GetRemoveAfterAreaCount(areaCounter, areaType);
			if(removeAreaList != null)
			{
				for(int i=0; i<removeAreaList.Count; i++)
				{
					Transform removeArea = removeAreaList[i];
					if(list.Contains(removeArea))
					{
						list.Remove(removeArea);
					}
				}
			}
		}
	}
}
