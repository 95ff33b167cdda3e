/*
 * Takes a "Banana" from the pool and sets up its EnemyCurvingProjectile with the difficulty and
 * tutorial models, z-axis rotation and the enemy position as start. It initialises the projectile
 * at once and plays the throw sound. The stored type is always Banana, whatever type argument is
 * passed.
 */
using UnityEngine;

public class EnemyBananaProjectileFactory
{
	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }
	
	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }
	
	public GameObject Create( EnemyProjectileType enemyProjectileType, Vector3 enemyPosition )
	{
		string objectPoolName = "Banana";
		GameObject banana = ObjectPoolModel.instance.GetObjectForType( objectPoolName, false );
		
		EnemyCurvingProjectile enemyCurvingProjectile = banana.GetComponent<EnemyCurvingProjectile>();
		enemyCurvingProjectile.difficultyModel = difficultyModel;
		enemyCurvingProjectile.tutorialModel = tutorialModel;
		enemyCurvingProjectile.enemyProjectileType = EnemyProjectileType.Banana;
		enemyCurvingProjectile.rotateZ = true;
		enemyCurvingProjectile.startPosition = enemyPosition;
		enemyCurvingProjectile.objectPoolName = objectPoolName;
		enemyCurvingProjectile.Init();
		
		Messenger.Broadcast<AudioType>( "PLAY_AUDIO", AudioType.EnemyProjectileThrow);
		return banana;
	}
}
