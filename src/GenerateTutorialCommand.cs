/*
 * Picks the tutorial area indexed by the current tutorial step, reparents and activates it, and
 * registers its ground template. Unlike the base, it leaves areaCounter alone and clears only the
 * introArea flag.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class GenerateTutorialCommand : GenerateAreaCommand {

	[Inject]public TutorialModel tutorialModel { private get; set; }

	protected override Transform GenerateNewArea(List<Transform> list)
	{
		int step = tutorialModel.tutorialStep;
		Transform transformArea = generateAreaModel.tutorialAreas[step].transform;
		transformArea.parent = generateAreaModel.areaOutputObject.transform;
		transformArea.gameObject.SetActive(true);
		areaModel.introArea = false;
		Messenger.Broadcast<Transform>("ADD_GROUND_TEMPLATE", transformArea);
		return transformArea;
	}	
}
