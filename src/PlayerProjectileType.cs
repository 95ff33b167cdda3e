/// <summary>
/// Projectile kinds a queued PlayerProjectile can fire: cork, bomb or one-hit.
/// </summary>
public enum PlayerProjectileType {
    Cork,
    Bomb,
    OneHit
}
