/*
 * Registers one area's settings with the area generator at startup. After injection fills both
 * models, Start records the kills needed, the display-from count and the remove-after count as a
 * normal area, plus the ground template's name, each keyed by this transform. It then removes only
 * this component and leaves the area's GameObject in place.
 */
using UnityEngine;
using IoC;

public class AreaMediator : MonoBehaviour 
{
	[CommentInt("This area will be in the area rotation from the given area count. If this is set to 0 then it will be in rotation from the start of the game.")]
	public int displayFromAreaCount;
	[CommentInt("This area will be removed from rotation after the given area count. If this is set to 0 then it will always be in rotation after reaching the 'Display From Area Count' value.")]
	public int removeAfterAreaCount;
	[CommentInt("The amount of kills needed to end the area.")]
	public int killsNeededToEndArea = 1;
	public GameObject groundTemplate;
	
	[Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	[Inject] public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public void Start()
	{
		// Must come first, because every following line uses the injected models.
		MonoInjection.Inject(this);
		
		generateAreaModel.SetKillsNeededToEndArea(killsNeededToEndArea, transform);
		generateAreaModel.SetDisplayFromAreaCount(displayFromAreaCount, transform, AreaType.Area);
		generateAreaModel.SetRemoveAfterAreaCount(removeAfterAreaCount, transform, AreaType.Area);
		groundTemplatesModel.SetAreaGroundTemplate(groundTemplate.name, transform);

		GameObject.Destroy(this);
	}
}
