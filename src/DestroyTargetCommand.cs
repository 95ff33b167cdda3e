/*
 * Finds the first target whose tracked object is objectTargeted, returns its sprite to the pool
 * under targetFromObjectPool and drops it from the target model.
 */
using Command;
using IoC;
using UnityEngine;

public class DestroyTargetCommand : ICommand {

	[Inject] public TargetModel model {private get; set;}

	public GameObject objectTargeted {private get; set;}
	public string targetFromObjectPool {private get; set;}

	public void Execute () {

		for (int i = 0; i < model.GetTargets().Count; i++) {

			if (model.GetTargets()[i].objectToTarget == objectTargeted) {

				TargetData targetData = model.GetTargets()[i];//Cache to pool and remove the target

				ObjectPoolModel.instance.PoolObject(targetData.targetSprite, targetFromObjectPool);
				model.RemoveTarget(targetData);
				// Stops after one removal, because the list has just shrunk.
				break;

			}

		}

	}

}
