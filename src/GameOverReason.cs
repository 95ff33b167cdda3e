/// <summary>
/// What ended the game: a projectile, a bomb or a shield bomb.
/// </summary>
public enum GameOverReason {
    Projectile,
    Bomb,
    ShieldBomb
}
