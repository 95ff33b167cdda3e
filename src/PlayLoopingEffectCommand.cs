/*
 * Places a pooled looping effect at a world position under the current area and registers it by
 * type in the effects model. Only PowerUpEffect maps to a pool object, so any other type does
 * nothing.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayLoopingEffectCommand : ICommand
{
	public PlayLoopingEffectCommand ()
	{
	}

	[ Inject ]
	public IGenerateAreaModel generateAreaModel { private get; set;}

	[ Inject ]
	public EffectsModel effectsModel { private get; set;}

	[ Inject ]
	public ObjectPoolModel objectPoolModel { private get; set;}

	public EffectType effectType { private get; set;}

	public Vector3 position { private get; set;}

	public void Execute ()
	{
		GameObject loopingEffect = GetEffect ();
		if (loopingEffect != null) {
			// Position is set before parenting; assigning the parent keeps the world position, so
			// the effect stays where it was put.
			loopingEffect.transform.position = position;
			loopingEffect.transform.parent = generateAreaModel.currentArea.transform;
			effectsModel.AddLoopingEffect (effectType, loopingEffect);
		}
	}

	private GameObject GetEffect ()
	{
		switch (effectType) {
		case EffectType.PowerUpEffect:
			return objectPoolModel.GetObjectForType ("PowerUpEffect", true);
		}
		return null;
	}
}
