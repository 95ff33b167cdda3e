using Command;
using IoC;
using UnityEngine;

/// <summary>
/// Pools and removes every actor target while keeping the other target types.
/// </summary>
public class DestroyActorTargetsCommand : ICommand {

	[Inject] public TargetModel model {private get; set;}

	public void Execute () {

		for (int i = 0; i < model.GetTargets().Count; i++) {

			if (TargetType.Actor == model.GetTargets()[i].type) {

				TargetData targetData = model.GetTargets()[i];//Cache to pool and remove the target

				ObjectPoolModel.instance.PoolObject(targetData.targetSprite, "Target");
				model.RemoveTarget(targetData);

				// Stepping back one index makes sure the item that moved into the removed slot is
				// still checked.
				i--;//As the array is now smaller,
				//the end of the for loop will detect a maximum number that is larger than the count list of targets.
				//we need to make the for loop get the full amount.

			}

		}

	}

}
