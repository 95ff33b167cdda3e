/*
 * Resets the PlayerProjectileModel projectile type to Cork, the type CreateProjectileCommand
 * copies into new projectiles.
 */
using Command;
using Models;
using IoC;

public class SetDefaultProjectileTypeCommand : ICommand
{
	[Inject]
	public PlayerProjectileModel model
	{
		private get;
		set;
	}

	public void Execute()
	{
		model.projectileType = PlayerProjectileType.Cork;
	}
}
