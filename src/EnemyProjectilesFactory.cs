/*
 * Picks the projectile factory for an EnemyProjectileType and forwards the type and enemy position
 * unchanged, returning that factory's GameObject. Each sub-factory is injected, so each case
 * depends on its binding existing in the container.
 */
using UnityEngine;

public class EnemyProjectilesFactory : IEnemyProjectilesFactory 
{
	[IoC.Inject]
	public EnemyCurvingRockFactory enemyCurvingRockFactory { private get; set; }
	
	[IoC.Inject]
	public EnemyCoconutProjectileFactory enemyCoconutProjectileFactory { private get; set; }
	
	[IoC.Inject]
	public EnemyBananaProjectileFactory enemyBananaProjectileFactory { private get; set; }
	
	[IoC.Inject]
	public CannonBossProjectileFactory cannonBossProjectileFactory { private get; set; }
	
	[IoC.Inject]
	public CoconutBossProjectileFactory coconutBossProjectileFactory { private get; set; }
	
	[IoC.Inject]
	public EnemyReboundProjectileFactory enemyReboundProjectileFactory { private get; set; }
	
	public GameObject Create( EnemyProjectileType enemyProjectileType, Vector3 enemyPosition )
	{
		switch( enemyProjectileType )
		{
		case EnemyProjectileType.CurvingRock:
			return enemyCurvingRockFactory.Create( enemyProjectileType, enemyPosition );
		case EnemyProjectileType.Coconut:
			return enemyCoconutProjectileFactory.Create( enemyProjectileType, enemyPosition );
		case EnemyProjectileType.Banana:
			return enemyBananaProjectileFactory.Create( enemyProjectileType, enemyPosition );
		case EnemyProjectileType.CannonBoss:
			return cannonBossProjectileFactory.Create( enemyProjectileType, enemyPosition );
		// The three coconut boss variants share one factory, which receives the exact type to tell
		// them apart.
		case EnemyProjectileType.CoconutBossLeft:
		case EnemyProjectileType.CoconutBossMiddle:
		case EnemyProjectileType.CoconutBossRight:
			return coconutBossProjectileFactory.Create( enemyProjectileType, enemyPosition );
		case EnemyProjectileType.Rebound:
			return enemyReboundProjectileFactory.Create( enemyProjectileType, enemyPosition );
		// Any type without a case returns null, so callers must handle a missing projectile.
		default:
			return null;
		}
	}
}
