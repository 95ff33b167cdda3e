using UnityEngine;
using System.Collections.Generic;
using IoC;

public class GenerateDailyChallengeAreaCommand : GenerateAreaCommand {
    public GenerateDailyChallengeAreaCommand() {

    }

    protected override Transform GenerateNewArea(List<Transform> list)
	{  
        Transform cachedTransform = GenerateDailyChallenge();
        
        // Active the game object of that the transform belongs to.
        cachedTransform.gameObject.SetActive(true);
       
        // Activate the transform first, then add it as the ground template.
        Messenger.Broadcast<Transform>("ADD_GROUND_TEMPLATE", cachedTransform);
      
        // Increment areaCounter and ensure that all other area flags within areaModel are false.
        generateAreaModel.areaCounter++;
        // Exactly one area flag is left true; warpArea is cleared here as well.
        areaModel.siegeArea = false;
        areaModel.coinArea = false;
		areaModel.introArea = false;
		areaModel.warpArea = false;
		areaModel.bossArea = false;
        areaModel.dailyChallengeArea = true;

        return cachedTransform;
        
	}
    
    // Activate the DailyChallengeArea game object within the game scene.
    private Transform GenerateDailyChallenge()
    {
        // The same scene object is reused every time; it is moved under areaOutputObject before it
        // is activated.
        Transform dailyChallengeArea = generateAreaModel.dailyChallengeArea.transform;
         dailyChallengeArea.parent = generateAreaModel.areaOutputObject.transform;
        
        dailyChallengeArea.gameObject.SetActive(true); 
       
        return dailyChallengeArea;
    }
   
    // Reduce the areaCounter which was previously increased in 'GenerateNewArea'
    // before calling upon the base.SetUpArea(area).
    protected override void SetUpArea(Transform area)
	{
        // Undoes the increment made in GenerateNewArea, so a daily-challenge area leaves
        // areaCounter unchanged once the base setup has run.
        generateAreaModel.areaCounter--;
        base.SetUpArea(area);
    }
}
