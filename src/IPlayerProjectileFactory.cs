/// <summary>
/// Takes a PlayerProjectile and returns nothing; Main binds it to PlayerProjectileFactory.
/// </summary>
public interface IPlayerProjectileFactory
{
	void Create(PlayerProjectile playerProjectile);
}
