/*
 * Prepares pooled ground templates up front: for each template name it takes
 * groundTemplateAreaPoolCount objects, merges their child meshes, adds a ground collider, and
 * parks them off to the side. All of them are then returned to the pool at the end of the frame,
 * so later area commands find ready-made templates there.
 */
using Command;
using IoC;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CreateGroundTemplatesCommand : ICommand {
	
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { protected get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { protected get; set; }
	
	public void Execute () {
		CombineMeshes();
	}
	
	void CombineMeshes () {
		// Every prepared template is placed at this same position while it waits to be pooled.
		var positionOff = new Vector3(0, 0, -20);
		
		var templates = new List<GameObject>();
		
		List<string> templateNames = groundTemplatesModel.groundTemplateNames;
		for (int i = 0; i < templateNames.Count; i++) {
			// Total objects prepared is names times pool count; 3 names with a pool count of 2
			// gives 6 templates.
			for (int j = 0; j < groundTemplatesModel.groundTemplateAreaPoolCount; j++) {
				GameObject template = objectPoolModel.GetObjectForType(templateNames[i], true);
				
				if (template != null) {
					CombineChildrenExtended combiner = template.GetComponent<CombineChildrenExtended>();
					// The combiner is used once and then removed, so the pooled copy carries only
					// the merged mesh.
					if(combiner != null) {
						combiner.Combine();
						Object.Destroy (combiner);
					}
					
					AddBoxCollider(template.transform);
					
					template.transform.position = positionOff;
					templates.Add(template);
				}
			}
		}
		
		Coroutiner.StartCoroutine(HideGroundTemplates(templates));
	}
	
	void AddBoxCollider (Transform template) {
		var objectHolder = new GameObject();
		var boxCollider = objectHolder.AddComponent<BoxCollider>();
		// A 15 by 1 by 11 box centred at y -0.5 spans y -1 to 0, so its top face sits at the
		// template's origin.
		boxCollider.size = new Vector3(15, 1, 11);
		boxCollider.center = new Vector3(0, -0.5f, 0);
		
		objectHolder.transform.parent = template.transform;
		objectHolder.transform.localPosition = Vector3.zero; 
	}
	
	IEnumerator HideGroundTemplates (List<GameObject> groundTemplates) {
		// Pooling waits until the end of the frame, after the combine and the component removals
		// above have taken effect.
		yield return new WaitForEndOfFrame();
		
		for(int i = 0; i < groundTemplates.Count; i++) {
			var obj = groundTemplates[i];
			objectPoolModel.PoolObject(obj);
		}
		
		groundTemplates.Clear();
	}
}
