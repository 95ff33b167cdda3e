/*
 * Registers a tutorial area's ground template name, keyed by its transform, then removes this
 * component.
 */
using UnityEngine;
using IoC;

public class TutorialAreaMediator : MonoBehaviour 
{
	public GameObject groundTemplate;
	
	[Inject] public GroundTemplatesModel model { private get; set; }
	
	public void Start()
	{
		MonoInjection.Inject(this);
		model.SetAreaGroundTemplate(groundTemplate.name, transform);
		
		GameObject.Destroy(this);
	}
}
