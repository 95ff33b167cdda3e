/// <summary>
/// Names are parts of saved keys.
/// </summary>
public enum PowerUp {
    EnemiesDieOnOneHit,
    CoinArea,
    PlayerProjectileBomb,
    CoinMagnet,
    Multiplier,
    DestoryBombsAndShields
}
