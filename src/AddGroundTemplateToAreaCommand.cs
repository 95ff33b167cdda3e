/*
 * Takes the pooled ground template chosen for the given area, attaches it at the area's local
 * origin, and records it as the current template after moving the old current into previous.
 */
using UnityEngine;
using Command;
using IoC;

public class AddGroundTemplateToAreaCommand : ICommand {
	
	[Inject]
	public ObjectPoolModel objectPoolModel {private get; set;}
	
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public Transform area { private get; set; }
	
	public void Execute () {
		var groundTemplateName = groundTemplatesModel.GetAreaGroundTemplateName(area);
		var template = objectPoolModel.GetObjectForType(groundTemplateName);
		template.transform.parent = area;
		template.transform.localPosition = Vector3.zero;
		
		// The outgoing template must be copied into previous before current is overwritten,
		// because ClearPreviousGroundTemplateCommand pools whatever previous holds.
		groundTemplatesModel.previousAreaGroundTemplate = groundTemplatesModel.currentAreaGroundTemplate;
		groundTemplatesModel.currentAreaGroundTemplate = template;
	}
}
