/*
 * Maps each ActorType value to display text by looking up a fixed localization key through the
 * shared Localization.instance and returning whatever Get gives back. Enum values without a case
 * fall through the switch and yield an empty string instead.
 */
using UnityEngine;

public static class ActorNameUtil 
{
    /// <summary>
    /// Keys are literals, one per actor type, and none is built from the enum name. An ActorType
    /// member added without a new case here returns an empty string. Localization.instance must
    /// already exist when this runs, since every listed case dereferences it.
    /// </summary>
    public static string GetActorName(ActorType type)
    {
        switch (type)
        {
            // Case order is alphabetical and has no effect on matching; a switch on an enum picks
            // the single matching case regardless of position.
            case ActorType.Baboon :
                return Localization.instance.Get("ActorNameBaboon");
            case ActorType.Bomb :
                return Localization.instance.Get("ActorNameBomb");
            case ActorType.BombOnChain :
                return Localization.instance.Get("ActorNameBombOnChain");
            case ActorType.BombOrbit :
                return Localization.instance.Get("ActorNameBombOrbit");
            case ActorType.BombTranslate :
                return Localization.instance.Get("ActorNameBombTranslate");
            case ActorType.Cannon :
                return Localization.instance.Get("ActorNameBombCannon");
            case ActorType.CoinCollector :
                return Localization.instance.Get("ActorNameCoinCollector");
            case ActorType.Crate :
                return Localization.instance.Get("ActorNameCrate");
            case ActorType.Exit :
                return Localization.instance.Get("ActorNameExit");
            case ActorType.ExploadableBarrel :
                return Localization.instance.Get("ActorNameExploadableBarrel");
            case ActorType.ExplodingPlant :
                return Localization.instance.Get("ActorNameExplodingPlant");
            case ActorType.FireWall :
                return Localization.instance.Get("ActorNameFireWall");
            case ActorType.FlipTile :
                return Localization.instance.Get("ActorNameFlipTile");
            case ActorType.Mage :
                return Localization.instance.Get("ActorNameMage");
            // None is looked up as a real key like any other type, so it can return translated
            // text rather than an empty string.
            case ActorType.None :
                return Localization.instance.Get("ActorNameNone");
            case ActorType.PressurePad :
                return Localization.instance.Get("ActorNamePressurePad");
            case ActorType.Projectile :
                return Localization.instance.Get("ActorNameProjectile");
            case ActorType.ShakingCactus :
                return Localization.instance.Get("ActorNameShakingCactus");
            case ActorType.Shield :
                return Localization.instance.Get("ActorNameShield");
            case ActorType.ShieldBomb :
                return Localization.instance.Get("ActorNameShieldBomb");
            case ActorType.ShieldBombProjectile :
                return Localization.instance.Get("ActorNameShieldBombProjectile");
            case ActorType.ShieldProjectile :
                return Localization.instance.Get("ActorNameShieldProjectile");
            case ActorType.SmashableBarrel :
                return Localization.instance.Get("ActorNameSmashableBarrel");
            case ActorType.Splat :
                return Localization.instance.Get("ActorNameSplat");
            case ActorType.Static :
                return Localization.instance.Get("ActorNameStatic");
            case ActorType.StaticDoubleHit :
                return Localization.instance.Get("ActorNameStaticDoubleHit");
            case ActorType.TileSlide :
                return Localization.instance.Get("ActorNameTileSlide");
            case ActorType.TotemBlockSpiked :
                return Localization.instance.Get("ActorNameTotemBlockSpiked");
            case ActorType.TotemPilla :
                return Localization.instance.Get("ActorNameTotemPilla");
            case ActorType.TrapDoor :
                return Localization.instance.Get("ActorNameTrapDoor");
            case ActorType.TreasureChest :
                return Localization.instance.Get("ActorNameTreasureChest");
            case ActorType.VenusFlyTrap :
                return Localization.instance.Get("ActorNameVenusFlyTrap");
            case ActorType.Wall :
                return Localization.instance.Get("ActorNameWall");
        }

        // Reached only for ActorType values with no case above. string.Empty rather than null lets
        // callers assign or concatenate the result without a null check.
        return string.Empty;
    }
}
