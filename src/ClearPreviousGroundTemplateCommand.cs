/*
 * Returns the ground template recorded as previous to the object pool, so it must run after a new
 * template has shifted the old one into previous.
 */
using UnityEngine;
using Command;
using IoC;

public class ClearPreviousGroundTemplateCommand : ICommand {
	
	[Inject]
	public ObjectPoolModel objectPoolModel {private get; set;}
	
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public void Execute () {
		objectPoolModel.PoolObject(groundTemplatesModel.previousAreaGroundTemplate);
	}
}
