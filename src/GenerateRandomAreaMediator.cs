/*
 * Sets up random area generation at game start. Start copies every inspector reference and
 * rotation setting into the generate-area model. It records the starting ground template type and
 * the name of each listed template in the ground templates model. Only then does it broadcast
 * STORE_ALL_AREA_INFO and GENERATE_GROUND_TEMPLATES, so listeners find both models filled. Last,
 * it removes only this component.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class GenerateRandomAreaMediator : MonoBehaviour 
{
	public GameObject areaOutputObject;
	
	public GroundTemplates startGameWithGroundTemplateType;
	
	public GameObject introArea;
	public GameObject warpArea;
	public GameObject bossArea;
	public GameObject siegeAreas;
	public GameObject areas;
	public GameObject dailyChallengeArea;
	
	[CommentInt("This will display a siege area at every 'siegeAreaMod' count, so if this is set to 7, then it will play the siege area every 7 areas.")]
	public int siegeAreaMod = 7;
	[CommentInt("This will display a warp area at every 'warpAreaMod' count, so if this is set to 7, then it will play the warp area every 7 areas.")]
	public int warpAreaMod = 2;
	[CommentInt("This will display the boss but ONLY at for this area count")]
	public int displayBossOnlyAtArea = 38;
	
	public List<GameObject> tutorialAreas;
	public List<GameObject> groundTemplates;
	
	[Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	[Inject] public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public void Start()
	{
		MonoInjection.Inject(this);
		
		generateAreaModel.areaOutputObject = areaOutputObject;
		generateAreaModel.areas = areas;
		generateAreaModel.warpArea = warpArea;
		generateAreaModel.bossArea = bossArea;
		generateAreaModel.introArea = introArea;
		generateAreaModel.siegeAreas = siegeAreas;
		generateAreaModel.tutorialAreas = tutorialAreas;
		generateAreaModel.siegeAreaMod = siegeAreaMod;
		generateAreaModel.warpAreaMod = warpAreaMod;
		generateAreaModel.displayBossOnlyAtArea = displayBossOnlyAtArea;
		generateAreaModel.dailyChallengeArea = dailyChallengeArea;
		groundTemplatesModel.groundTemplates = startGameWithGroundTemplateType;
		
		// Only each template's name is stored, the same form AreaMediator, SiegeAreaMediator and
		// TutorialAreaMediator pass to SetAreaGroundTemplate.
		for(int i = 0; i < groundTemplates.Count; i++)
		{
			groundTemplatesModel.groundTemplateNames.Add(groundTemplates[i].name);
		}
		
		Messenger.Broadcast(AreaMessage.STORE_ALL_AREA_INFO);
		// This broadcast carries the starting template type as its argument. The previous one
		// carries no argument.
		Messenger.Broadcast<GroundTemplates>("GENERATE_GROUND_TEMPLATES", startGameWithGroundTemplateType);
		
		GameObject.Destroy(this);
	}
}
