/// <summary>
/// Regular-tier prizes, read from MysteryBoxPrize.regular when its type is regular.
/// </summary>
public enum MysteryBoxRegularType {
    CharacterTokenCutlass,
    CharacterTokenBamboo,
    CutlassPowerUp2,
    CutlassPowerUp3,
    CutlassPowerUp4,
    CutlassPowerUp5,
    Coins250,
    Coins500,
    Coins1000,
    Coins1500
}
