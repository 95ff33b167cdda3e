/// <summary>
/// Premium-tier prizes, read from MysteryBoxPrize.premium when its type is premium.
/// </summary>
public enum MysteryBoxPremiumType {
    ScoreBonusPowerUp,
    AreaSkipPowerUp,
    Coins2000,
    Coins3000,
    Coins4000,
    Coins5000,
    Ruby
}
