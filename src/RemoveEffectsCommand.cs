/*
 * Returns every recorded one-shot effect to the pool under its stored name, then empties the
 * effect list.
 */
using UnityEngine;
using IoC;
using Command;
using System.Collections.Generic;

public class RemoveEffectsCommand : ICommand
{
	public RemoveEffectsCommand ()
	{
	}

	[ Inject ]
	public EffectsModel effectsModel { private get; set;}

    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set;}

	public void Execute ()
	{
		List<Effect> effects = effectsModel.GetAllEffects ();
		for (int i = 0; i < effects.Count; i++) {
			GameObject effectObj = effects [ i ].effectObj;
			string name = effects [ i ].name;
			// Effects that are already inactive are not pooled again, but ClearEffects still drops
			// them from the list.
			if (effectObj.activeSelf) {
				objectPoolModel.PoolObject (effectObj, name);
			}
		}

		effectsModel.ClearEffects ();
	}
}
