/*
 * Draws from the siege list whatever list is passed in. It then marks the area model as a siege
 * area and broadcasts SIEGE_AREA. The base setup still runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenerateSiegeAreaCommand : GenerateAreaCommand
{
	protected override Transform GenerateNewArea(List<Transform> list)
	{	
		Transform area = base.GenerateNewArea(generateAreaModel.availableSiegeAreas);
		areaModel.siegeArea = true;
		areaModel.coinArea = false;
		areaModel.introArea = false;
		areaModel.dailyChallengeArea = false;
		areaModel.warpArea = false;
		areaModel.bossArea = false;
		Messenger.Broadcast ("SIEGE_AREA");
		return area;
	}	
}
