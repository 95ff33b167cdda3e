/*
 * Attaches a looping effect to the player at a small local offset and registers it by type. Any
 * effect of the same type already registered is pooled first, so each type has at most one
 * registered effect.
 */
using UnityEngine;
using IoC;
using Command;

public class PlayLoopingEffectOnPlayerCommand : ICommand
{
    public PlayLoopingEffectOnPlayerCommand ()
    {
    }

    [ Inject ]
    public IGenerateAreaModel generateAreaModel { private get; set;}

    [ Inject ]
    public EffectsModel effectsModel { private get; set;}

    [ Inject ]
    public PlayerModel playerModel { private get; set;}

    [ Inject ]
    public ObjectPoolModel objectPoolModel { private get; set;}

    public EffectType effectType { private get; set;}

    public void Execute ()
    {
        GameObject loopingEffect = GetEffect ();
        if (loopingEffect) {
            // The parent is set first so the offset below is relative to the player's transform.
            loopingEffect.transform.parent = playerModel.playerTransform;
            Vector3 localPos = new Vector3 (0f, 0.075f, 0.1f);
            loopingEffect.transform.localPosition = localPos;
			
            // The old effect is removed only after a new one is obtained, so a type with no pool
            // mapping leaves the existing effect in place.
            RemovePreviousEffect ();
            effectsModel.AddLoopingEffect (effectType, loopingEffect);
        }
    }

    private void RemovePreviousEffect ()
    {
        GameObject previousEffect = effectsModel.GetLoopingEffect (effectType);
        if (previousEffect != null) {
            // The pool name comes from GetEffectName, which covers PowerUpEffect and SmokeTrail
            // and returns null for other types.
            objectPoolModel.PoolObject (previousEffect, GetEffectName ());
            effectsModel.RemoveLoopingEffect (effectType);
        }
    }

    private string GetEffectName ()
    {
        switch (effectType) {
        case EffectType.PowerUpEffect:
            return "PowerUpEffect";
        case EffectType.SmokeTrail:
            return "PlayerCharacterSmokeTrail";
        }
        return null;
    }

    /// <summary>
    /// SlowDownEffect is drawn from the TimeFreezeEffect pool; unlisted types return null and
    /// nothing happens.
    /// </summary>
    private GameObject GetEffect ()
    {
        switch (effectType) {
        case EffectType.PowerUpEffect:
            return PooledObject ("PowerUpEffect");
        case EffectType.SlowDownEffect:
            return PooledObject ("TimeFreezeEffect");
        case EffectType.SmokeTrail:
            return PooledObject ("PlayerCharacterSmokeTrail");
        }
        return null;
    }

    private GameObject PooledObject (string type)
    {
        return objectPoolModel.GetObjectForType (type, true);
    }
}
