/// <summary>
/// None is 0, so an unset next-area power-up adds nothing. Names are parts of saved keys.
/// </summary>
public enum InGamePowerUpType {
    None,
    Cutlass,
    EnemiesDieOnOneHit,
    DestroyBombAndShield,
    CoinAreas,
    CoinMagnet,
    MysteryBox,
    Ruby,
    Mulitplier,
    PlayerProjectileBomb,
    DailyChallenge,
    WeeklyChallenge,
    Any
}
