/// <summary>
/// Cannon enemy: it fires its enemyProjectileType the way every projectile enemy throws.
/// </summary>
public class EnemyCannonProjectile : EnemyProjectile
{
}
