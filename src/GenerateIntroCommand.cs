/*
 * Uses the model's single intro area instead of a random pick, reparents it under the area output
 * and clears the model's reference, so the intro is used only once. Setup is skipped, and
 * areaCounter is not incremented.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenerateIntroCommand : GenerateAreaCommand {

	protected override Transform GenerateNewArea(List<Transform> list)
	{
		Transform transformArea = generateAreaModel.introArea.transform;
		transformArea.parent = generateAreaModel.areaOutputObject.transform;
		areaModel.introArea = true;
		generateAreaModel.introArea = null;
		return transformArea;
	}
	
	protected override void SetUpArea(Transform area)
	{		
	}
}
