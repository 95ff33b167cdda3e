/*
 * Names the kinds of actor, hazard, tile and boss part the game uses.
 */
using UnityEngine;

public enum ActorType {
    Static,
    StaticDoubleHit,
    Shield,
    ShieldBomb,
    ShieldProjectile,
    Bomb,
    BombTranslate,
    BombOrbit,
    BombOnChain,
    FireWall,
    Crate,
    Wall,
    Mage,
    Projectile,
    Cannon,
    TreasureChest,
    TrapDoor,
    CoinCollector,
    ExploadableBarrel,
    SmashableBarrel,
    TileSlide,
    FlipTile,
    PressurePad,
    Exit,
    Splat,
    VenusFlyTrap,
    ExplodingPlant,
    ShakingCactus,
    TotemBlockSpiked,
    TotemPilla,
    /// <summary>
    /// None is not zero but the thirty-first member, value 30, so a default ActorType is Static.
    /// </summary>
    None,
    /// <summary>
    /// Members after None take values 31 onward, so inserting or reordering earlier members shifts
    /// every stored number.
    /// </summary>
    ShieldBombProjectile,
    Baboon,
    CannonBoss,
    CannonBossCannon,
    WarpBox,
    StaticThreeHit,
    MineCart3,
    HorizontalThreeGridTrack,
    HorizontalNineGridTrack,
    MineCart9
}
