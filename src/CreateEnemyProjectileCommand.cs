/*
 * Builds a projectile of the set type at the enemy's position through the injected factory and
 * records it in the projectile model. Both properties must be set before Execute.
 */
using UnityEngine;
using Command;
using IoC;

public class CreateEnemyProjectileCommand : ICommand
{
    public CreateEnemyProjectileCommand ()
    {
    }

    [ Inject ]
    public IEnemyProjectilesFactory enemyProjectilesFactory { private get; set;}

    [ Inject ]
    public EnemyProjectilesModel model { private get; set;}

    public EnemyProjectileType enemyProjectileType { private get; set;}

    public Vector3 enemyPosition { private get; set;}

    public void Execute ()
    {
        GameObject projectile = enemyProjectilesFactory.Create (enemyProjectileType, enemyPosition);
        model.AddProjectile (projectile);
    }
}
