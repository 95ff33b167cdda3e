/*
 * Builds coconut boss projectiles from the "CoconutBossProjectile" pool with the same inherited
 * SetUpProjectile path as the cannon boss factory, and it also takes CannonBossModel.
 * EnemyProjectilesFactory sends the left, middle and right coconut boss types here. The type
 * passed in is what tells them apart.
 */
using UnityEngine;

public class CoconutBossProjectileFactory : AbstractCannonProjectileFactory
{
	[IoC.Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[IoC.Inject]
	public CannonBossModel cannonBossModel { protected get; set; }
	
	public GameObject Create( EnemyProjectileType enemyProjectileType, Vector3 enemyPosition )
	{
		string objectPoolName = "CoconutBossProjectile";
		GameObject coconutBossProjectile = objectPoolModel.GetObjectForType( objectPoolName, false );		
		
		CoconutBossProjectile coconutBossProjectileScript = coconutBossProjectile.GetComponent<CoconutBossProjectile>();
		coconutBossProjectileScript.cannonBossModel = cannonBossModel;
		// Stored on the script directly, in addition to being passed to SetUpProjectile, before
		// that call runs.
		coconutBossProjectileScript.enemyProjectileType = enemyProjectileType;
		
		SetUpProjectile( coconutBossProjectileScript, coconutBossProjectile, objectPoolName, enemyProjectileType, enemyPosition );

		return coconutBossProjectile;
	}
}
