/// <summary>
/// Saved by name (ToString, parsed back ignoring case).
/// </summary>
public enum PlayerCharacterType {
    erric,
    bear,
    mrCat,
    pearl,
    joey,
    spark,
    pug,
    alice,
    wally,
    captinBeard,
    ricki,
    misa,
    bamboo,
    blossom,
    dragon
}
