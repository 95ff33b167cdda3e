/// <summary>
/// Collectible treasures, used as dictionary keys through UltimateMysteryBoxTreasureEnumComparer to
/// avoid boxing.
/// </summary>
public enum UltimateMysteryBoxTreasure {
    Coffee,
    SurfBoard,
    BowlingPin,
    Burger,
    GoldenPoo,
    CupCake,
    TeddyBear,
    SunGlasses
}
