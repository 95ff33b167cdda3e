/*
 * Launches a coconut in two stages. A pooled "Coconut" is tweened for 0.2 s from just above the
 * enemy to a point a little further along negative z. One second after the tween completes, the
 * fire sound and cannon smoke play and the curving projectile's Init runs. Unlike the banana, Init
 * is deferred, and the destroyed flag lets a coconut removed during the wait skip its launch.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class EnemyCoconutProjectileFactory
{
	[IoC.Inject]
	public DifficultyModel difficultyModel { private get; set; }
	
	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }
	
	public GameObject Create( EnemyProjectileType enemyProjectileType, Vector3 enemyPosition )
	{
		GameObject coconut = ObjectPoolModel.instance.GetObjectForType( "Coconut", false );
		
		Vector3 startPosition = StartPositionProjectile( enemyPosition );
		Vector3 endPosition = EndPositionProjectile( enemyPosition );

		coconut.transform.localPosition = startPosition;
		
		EnemyCurvingProjectile enemyCurvingProjectile = coconut.GetComponent<EnemyCurvingProjectile>();
		enemyCurvingProjectile.difficultyModel = difficultyModel;
		enemyCurvingProjectile.tutorialModel = tutorialModel;
		enemyCurvingProjectile.enemyProjectileType = EnemyProjectileType.Coconut;
		enemyCurvingProjectile.rotateX = true;
		enemyCurvingProjectile.startPosition = startPosition;
		enemyCurvingProjectile.objectPoolName = "Coconut";
		// Reset because pooled objects can carry destroyed = true from earlier use, and
		// CoconutDelay checks this flag.
		enemyCurvingProjectile.destroyed = false;

		TweenParms tweenParms = new TweenParms().Prop("localPosition", endPosition ).OnComplete( delegate()
		{
			// The class has no MonoBehaviour base, so the delay runs through Coroutiner. The world
			// position is captured when the tween completes and is used for the smoke effect.
			Coroutiner.StartCoroutine( CoconutDelay( enemyCurvingProjectile, coconut.transform.position ) );
		} );

		HOTween.To( coconut.transform, 0.2f, tweenParms );
		
		return coconut;
	}
	
	private IEnumerator CoconutDelay( EnemyCurvingProjectile enemyCurvingProjectile, Vector3 coconutPosition )
	{
		yield return new WaitForSeconds( 1.0f );
		if( !enemyCurvingProjectile.destroyed )
		{
			Messenger.Broadcast<AudioType>( "PLAY_AUDIO", AudioType.CoconutFire );
			Messenger.Broadcast<EffectType,Vector3>( "PLAY_EFFECT", EffectType.CannonSmoke, coconutPosition );
			enemyCurvingProjectile.Init();
		}
	}
	
	/// <summary>
	/// Raises y by 0.5747955 and keeps x and z. For example, (0, 0, 3) becomes (0, 0.5747955, 3).
	/// </summary>
	private Vector3 StartPositionProjectile( Vector3 position )
	{
		Vector3 enemyPosition = position;
		enemyPosition.y += 0.5747955f;
		enemyPosition.z = enemyPosition.z;
		return new Vector3( enemyPosition.x, enemyPosition.y, enemyPosition.z );
	}
	
	/// <summary>
	/// Same height as the start, with z reduced by 0.235378. For example, (0, 0, 3) becomes (0,
	/// 0.5747955, 2.764622), so the tween moves only along z.
	/// </summary>
	private Vector3 EndPositionProjectile( Vector3 position )
	{
		Vector3 enemyPosition = position;
		enemyPosition.y += 0.5747955f;
		enemyPosition.z = enemyPosition.z - 0.235378f;
		return new Vector3( enemyPosition.x, enemyPosition.y, enemyPosition.z );
	}
}
