/*
 * Takes the pooled template chosen for the current area, attaches it at the area's local origin,
 * and records it as current.
 */
using UnityEngine;
using Command;
using IoC;

public class SwapCurrentAreaTemplateCommand : ICommand {
	
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
    
    [Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	
	public void Execute () {
		var groundTemplateName = groundTemplatesModel.GetAreaGroundTemplateName(generateAreaModel.currentArea);
		var template = objectPoolModel.GetObjectForType(groundTemplateName);
		template.transform.parent = generateAreaModel.currentArea;
		template.transform.localPosition = Vector3.zero;
		
		// Unlike AddGroundTemplateToAreaCommand, previous is left unchanged here, so the template
		// being replaced is not moved into previous.
		groundTemplatesModel.currentAreaGroundTemplate = template;
	}
}
