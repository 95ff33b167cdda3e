/*
 * Takes a "WaterMelon" from the pool, gives its EnemyReboundProjectile the difficulty model, and
 * finishes through the inherited SetUpProjectile. It overrides the base factory's start and end
 * position hooks with the same offsets the coconut factory uses.
 */
using UnityEngine;

public class EnemyReboundProjectileFactory : AbstractCannonProjectileFactory 
{
	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }
	
	[IoC.Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
	
	public GameObject Create( EnemyProjectileType enemyProjectileType, Vector3 enemyPosition )
	{
		string objectPoolName = "WaterMelon";
		GameObject waterMelon = objectPoolModel.GetObjectForType( objectPoolName, false );
		
		EnemyReboundProjectile enemyReboundProjectile = waterMelon.GetComponent<EnemyReboundProjectile>();
		enemyReboundProjectile.difficultyModel = difficultyModel;
		
		SetUpProjectile( enemyReboundProjectile, waterMelon, objectPoolName, enemyProjectileType, enemyPosition );

		return waterMelon;
	}
	
	/// <summary>
	/// Raises y by 0.5747955 and keeps x and z. For example, (1, 0, 4) becomes (1, 0.5747955, 4).
	/// </summary>
	protected override Vector3 StartPositionProjectile( Vector3 position )
	{
		Vector3 enemyPosition = position;
		enemyPosition.y += 0.5747955f;
		enemyPosition.z = enemyPosition.z;
		return new Vector3( enemyPosition.x, enemyPosition.y, enemyPosition.z );
	}
	
	/// <summary>
	/// Same raised height, with z reduced by 0.235378. For example, (1, 0, 4) becomes (1,
	/// 0.5747955, 3.764622).
	/// </summary>
	protected override Vector3 EndPositionProjectile( Vector3 position )
	{
		Vector3 enemyPosition = position;
		enemyPosition.y += 0.5747955f;
		enemyPosition.z = enemyPosition.z - 0.235378f;
		return new Vector3( enemyPosition.x, enemyPosition.y, enemyPosition.z );
	}
}
