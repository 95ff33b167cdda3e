/// <summary>
/// Enemy projectile contract: whether it may be destroyed, and its destruction, optionally clearing
/// all.
/// </summary>
public interface IEnemyProjectile
{
	void EnemyProjectileDestroyed(bool clearAll = false);

	bool CanBeDestroyed();
}
