/*
 * Builds a coin area from a randomly chosen ground template and marks it as the coin area in the
 * model, with no net change to the area counter.
 */
using UnityEngine;
using Command;
using System.Collections.Generic;
using IoC;

public class GenerateCoinAreaCommand : GenerateAreaCommand {

    public GenerateCoinAreaCommand() {

    }

	[Inject]
	public GroundTemplatesModel groundTemplatesModel{private get;set;}
 

	protected override Transform GenerateNewArea(List<Transform> list)
	{    
        // Randomize the ground template that we are using:
        Messenger.Broadcast("ADD_RANDOM_GROUND_TEMPLATE");

        GameObject coinArea = groundTemplatesModel.currentAreaGroundTemplate;
        coinArea.SetActive(true);
        

        generateAreaModel.areaCounter++;
		areaModel.siegeArea = false;
        areaModel.introArea = false;
        areaModel.dailyChallengeArea = false;
        areaModel.bossArea = false;
        areaModel.coinArea = true;
        return coinArea.transform;
	}

    /// <summary>
    /// Undoes the increment made in GenerateNewArea and does not call the base setup; it only
    /// broadcasts MOVE_PLAYER.
    /// </summary>
    protected override void SetUpArea(Transform area)
	{
        generateAreaModel.areaCounter--;
		Messenger.Broadcast("MOVE_PLAYER");
   
	}
}
