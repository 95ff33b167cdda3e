/*
 * Spawns a one-shot visual effect from the pool. The effect type is mapped to a pool name, the
 * object is rotated if a rotation is given, then parented to the current area and moved to the
 * world position. It is recorded in the effects model along with that pool name, which is used
 * when the effect is pooled again. While area skip is in use, some hit and disappear effects are
 * suppressed.
 */
using UnityEngine;
using Command;
using IoC;

public class PlayEffectCommand : ICommand
{
    public PlayEffectCommand ()
    {
    }

    [ Inject ]
    public IGenerateAreaModel generateAreaModel { private get; set;}

    [ Inject ]
    public EffectsModel effectsModel { private get; set;}

    [ Inject ]
    public ObjectPoolModel objectPoolModel { private get; set;}

    [ Inject ]
    public PowerUpModel powerUpModel { private get; set;}

    public EffectDetails effectDetails { private get; set;}

    public void Execute ()
    {
        // The result comes from the area-skip filter in PlayEffect.
        bool playEffectInTutorial = PlayEffect ();
        if (playEffectInTutorial) {
            GameObject effectObj = PooledObject (GetEffectName ());
            // A null result from the pool is skipped, leaving no effect shown and nothing
            // recorded.
            if (effectObj != null) {
                // A zero rotation means none was given, so the pooled object keeps its current
                // orientation. A rotation of exactly (0, 0, 0) is therefore never applied.
                if (effectDetails.rotation != default(Vector3)) {
                    effectObj.transform.eulerAngles = effectDetails.rotation;
                }

                // Parenting comes before the position is set. Because position is in world space,
                // the effect lands at effectDetails.position however the area is transformed.
                effectObj.transform.parent = generateAreaModel.currentArea.transform;
                effectObj.transform.position = effectDetails.position;

                Effect newEffect = new Effect ();
                newEffect.effectObj = effectObj;
                // GetEffectName is called a second time here and returns the same string used for
                // the pool lookup.
                newEffect.name = GetEffectName ();
                effectsModel.AddEffect (newEffect);
            }
        }
    }

    /// <summary>
    /// Returns false only for EnemyDisappear, RockHitEffect, BarrelHit and ExplodingBarrel while
    /// area skip is in use. Every other type, and every type when area skip is unused, plays.
    /// </summary>
    private bool PlayEffect ()
    {
        if (powerUpModel.areaSkip == PowerUpInUse.InUse) {
            if (effectDetails.effectType == EffectType.EnemyDisappear || effectDetails.effectType == EffectType.RockHitEffect || effectDetails.effectType == EffectType.BarrelHit || effectDetails.effectType == EffectType.ExplodingBarrel) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Maps each effect type to its pool name, and several names differ from the enum. For example,
    /// CoconutExplodeLeft uses CoconutExplodingLeft, LightningBoltEffect uses LightningBolt and
    /// ClearAreaEffect uses LightningStrikeEffect. Types not listed return null.
    /// </summary>
    private string GetEffectName ()
    {
        switch (effectDetails.effectType) {
        case EffectType.BarrelHit:
            return "BarrelHitEffect";
        case EffectType.BombPowerUpExplosion:
            return "PlayerBombExplosionEffect";
        case EffectType.EnemyHit:
            return "EnemyHitEffect";
        case EffectType.EnemyDisappear:
            return "EnemyDisappearEffect";
        case EffectType.EnemyMageChangePosition:
            return "EnemyMageChangePositionEffect";
        case EffectType.ExplodingBarrel:
            return "ExplodingBarrelEffect";
        case EffectType.CoinPickUpEffect:
            return "CoinPickUpEffect";
        case EffectType.ComboFirework:
            return "ComboFirework";
        case EffectType.RockHitEffect:
            return "RockHitEffect";
        case EffectType.StaticDoubleHitEffect:
            return "StaticDoubleHitEffect";
        case EffectType.TikiChangePoofEffect:
            return "TikiChangePoofEffect";
        case EffectType.ProjectileTornado:
            return "ProjectileTornado";
        case EffectType.CannonSmoke:
            return "CannonSmoke";
        case EffectType.CactusHit:
            return "CactusHit";
        case EffectType.TikiTotemSpikeHit:
            return "TikiTotemSpikeHit";
        case EffectType.PlayerCharacterCutlassSlash:
            return "PlayerCharacterCutlassSlash";
        case EffectType.CoconutExplodeLeft:
            return "CoconutExplodingLeft";
        case EffectType.CoconutExplodeRight:
            return "CoconutExplodingRight";
        case EffectType.BananaExplodingLeft:
            return "BananaExplodingLeft";
        case EffectType.BananaExplodingRight:
            return "BananaExplodingRight";
        case EffectType.OneHitExplode:
            return "OneHitExploding";
        case EffectType.EnemyProjectileHit:
            return "EnemyProjectileHit";
        case EffectType.AreaSkipEffect:
            return "AreaSkipEffect";
        case EffectType.BossDefeatEffect:
            return "BossDefeatEffect";
        case EffectType.CannonBossBarrelHitEffect:
            return "CannonBossBarrelHitEffect";
        case EffectType.LightningBoltEffect:
            return "LightningBolt";
        case EffectType.ClearAreaEffect:
            return "LightningStrikeEffect";
        }
        return null;
    }

    private GameObject PooledObject (string type)
    {
        // Every effect here passes true to the pool, unlike the false that CreateCoinCommand
        // passes for coins.
        return objectPoolModel.GetObjectForType (type, true);
    }
}
