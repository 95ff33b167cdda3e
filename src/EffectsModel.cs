/*
 * Keeps one GameObject per looping effect type, plus a list of other Effect objects, all in
 * memory.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectsModel
{
	private Dictionary<EffectType, GameObject> loopingEffects;
	private List<Effect> effects = new List<Effect> ();
	
	public EffectsModel ()
	{
		loopingEffects = new Dictionary<EffectType, GameObject> (EffectTypeEnumComparer.Instance);
	}
	
	public void AddLoopingEffect(EffectType effect, GameObject obj) {
		loopingEffects[effect] = obj;
	}
	
	public GameObject GetLoopingEffect(EffectType effect) {
		if (loopingEffects.ContainsKey(effect)) {
			return loopingEffects[effect];
		}
		return null;
	}
	
	public void RemoveLoopingEffect (EffectType effect) {
		// Stores null rather than removing the key, so GetLoopingEffect returns null for both
		// removed and never-added types.
		loopingEffects[effect] = null;
	}
	
	public void AddEffect(Effect obj) {
		effects.Add(obj);
	}
	
	/// <summary>
	/// Returns the live list itself, so ClearEffects also empties the list that callers hold.
	/// </summary>
	public List<Effect> GetAllEffects() {
		return effects;
	}
	
	public void ClearEffects()
	{
		effects.Clear();
	}
}
