/*
 * Pools the looping effect registered for the given type with a null pool name and removes it from
 * the effects model.
 */
using UnityEngine;
using IoC;
using Command;

public class StopLoopEffectCommand : ICommand
{
	public StopLoopEffectCommand ()
	{
	}

	[ Inject ]
	public EffectsModel effectsModel { private get; set;}

	[ Inject ]
	public ObjectPoolModel objectPoolModel { private get; set;}

	public EffectType effectType { private get; set;}

	public void Execute ()
	{
		GameObject loopingEffect = effectsModel.GetLoopingEffect (effectType);
		objectPoolModel.PoolObject (loopingEffect, null);
		effectsModel.RemoveLoopingEffect (effectType);
	}
}
