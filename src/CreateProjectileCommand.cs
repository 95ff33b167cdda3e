/*
 * Queues a new projectile in PlayerProjectileModel, pairing the caller's actorTargeted with the
 * model's current projectile type. FireProjectileCommand later takes queued projectiles out.
 */
using IoC;
using Command;
using Models;
using UnityEngine;
using Services;

public class CreateProjectileCommand : ICommand
{
	[Inject]
    public PlayerProjectileModel model
    {
		private get;
		set;
	}

	public ActorTargeted actorTargeted
	{
		private get;
		set;
	}

	public void Execute()
	{
		CreateProjectile();
	}
	
	private void CreateProjectile()
	{
		PlayerProjectileType projectileType;
		
		projectileType = model.projectileType;

		PlayerProjectile pp = new PlayerProjectile();

		pp.actorTargeted = actorTargeted;
		pp.projectileType = projectileType;

		model.AddProjectile(pp);
	}
}
