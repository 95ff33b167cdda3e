/*
 * Passes a touch and its hit point to an object's ActorBase when it is an actor of the current
 * area and the combo model still allows combos.
 */
using UnityEngine;
using Command;

public class ActorTouchedCommand : ICommand
{
	[IoC.Inject] public ActorModel model { private get; set; }
	[IoC.Inject] public ComboModel comboModel { private get; set; }
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	public GameObject actorObj{ private get; set; }
	public Vector3 hitPoint{ private get; set; }

	public void Execute()
	{
		GameObject area = ((Transform)generateAreaModel.currentArea).gameObject;
		ActorBase actorBase = actorObj.GetComponent<ActorBase>();
		
		// The null check comes first, so short-circuiting keeps IsActor from ever receiving a null
		// actor.
		if(actorBase != null && model.IsActor(actorBase, area) && !comboModel.MaxComboReached() && comboModel.canCombo)
		{
			actorBase.Touched(hitPoint);
		}
	}
}
