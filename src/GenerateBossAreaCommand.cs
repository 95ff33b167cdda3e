using UnityEngine;
using Command;
using System.Collections.Generic;
using IoC;

public class GenerateBossAreaCommand : GenerateAreaCommand {

    public GenerateBossAreaCommand() {

    }

	[Inject]
	public GroundTemplatesModel groundTemplatesModel{private get;set;}
 



	/*The purpose of the generate boss area command is to activate the prefered 'boss area' which is pre-set
	in the 'Hierarchy' within the 'Game Scene'*/

	protected override Transform GenerateNewArea(List<Transform> list)
	{
		// The boss area is a fixed object in the scene, not taken from the list; every call hands
		// back that same object.
		GameObject bossArea = generateAreaModel.bossArea;
		Messenger.Broadcast<Transform>("ADD_GROUND_TEMPLATE",bossArea.transform);
		bossArea.SetActive(true);
		
		generateAreaModel.areaCounter ++;
        
		// Exactly one area flag is left true, so that code reading areaModel sees the boss area
		// alone.
		areaModel.siegeArea = false;
		areaModel.introArea = false;
        areaModel.dailyChallengeArea = false;
		areaModel.coinArea = false;
		areaModel.warpArea = false;
        areaModel.bossArea = true;
        return bossArea.transform;
    }
}
