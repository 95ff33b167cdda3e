/*
 * Destroys the ground template now in use, then destroys pooled templates for each name and
 * broadcasts that updated ground templates should be generated.
 */
using UnityEngine;
using Command;
using IoC;

public class DestroyGroundTemplatesCommand : ICommand {
	
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	
	public void Execute () {
		DestroyCurrentAreaGroundTemplate();
		DestroyGroundTemplatesFromObjectPool();
	}
	
	void DestroyCurrentAreaGroundTemplate () {
		Object.Destroy(groundTemplatesModel.currentAreaGroundTemplate);
	}
	
	void DestroyGroundTemplatesFromObjectPool () {
		// Two passes each fetch at most one object per name, so up to two objects per name are
		// destroyed; with 3 names that is up to 6.
		for (int i = 0; i < 2; i++) {
			for (int t = 0; t < groundTemplatesModel.groundTemplateNames.Count; t++) {
				var groundTemplateName = groundTemplatesModel.groundTemplateNames[t];
				var groundTemplate = objectPoolModel.GetObjectForType(groundTemplateName);
				if (groundTemplate != null) {
					Object.Destroy(groundTemplate);
				}
			}		
		}
		
		// Sent after all destruction above has been requested.
		Messenger.Broadcast("GENERATE_UPDATED_GROUND_TEMPLATES");
	}
}
