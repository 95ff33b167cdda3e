/*
 * Takes a projectile from the "CannonBossProjectile" pool and gives its script the cannon boss
 * model. The rest of the setup (pool name, projectile type, enemy position) goes through
 * SetUpProjectile inherited from AbstractCannonProjectileFactory. Returns the pooled GameObject,
 * not the script.
 */
using UnityEngine;

public class CannonBossProjectileFactory : AbstractCannonProjectileFactory 
{
	[IoC.Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[IoC.Inject]
	public CannonBossModel cannonBossModel { protected get; set; }
	
	public GameObject Create( EnemyProjectileType enemyProjectileType, Vector3 enemyPosition )
	{
		string objectPoolName = "CannonBossProjectile";
		GameObject cannonBossProjectile = objectPoolModel.GetObjectForType( objectPoolName, false );		
		
		CannonBossProjectile cannonBossProjectileScript = cannonBossProjectile.GetComponent<CannonBossProjectile>();
		cannonBossProjectileScript.cannonBossModel = cannonBossModel;
		SetUpProjectile( cannonBossProjectileScript, cannonBossProjectile, objectPoolName, enemyProjectileType, enemyPosition );

		return cannonBossProjectile;
	}
}
