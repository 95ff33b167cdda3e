/*
 * Picks a random ground template name, takes a pooled object of that type, resets its local
 * position, and rotates the model's current and previous template references.
 */
using UnityEngine;
using Command;
using IoC;

public class AddRandomGroundTemplateToAreaCommand : ICommand {
	
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set;}
	
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public void Execute () {
		// Integer Random.Range excludes the upper bound, so the index is 0 to Count-1; with 4
		// names it is 0–3, and an empty list fails at the lookup.
		int random = Random.Range(0, groundTemplatesModel.groundTemplateNames.Count);
		var groundTemplateName = groundTemplatesModel.groundTemplateNames[random];
		
		var template = objectPoolModel.GetObjectForType(groundTemplateName);
		template.transform.localPosition = Vector3.zero;
		
		groundTemplatesModel.previousAreaGroundTemplate = groundTemplatesModel.currentAreaGroundTemplate;
		groundTemplatesModel.currentAreaGroundTemplate = template;
	}
}
