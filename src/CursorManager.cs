/*
 * Shows a touch cursor where the player touches anything that is not an enemy projectile. It hides
 * and clears the cursor when a touch ends, the game moves to a new area, an enemy projectile is
 * destroyed, or the game resumes. The cursor is a single pooled "TouchCursor" object fetched once
 * in OnInject. Its own particle system and those of its direct children get a 0.5 s start
 * lifetime.
 */
using UnityEngine;
using System.Collections.Generic;

public class CursorManager : IoC.IInitialize
{
	private GameObject cursor;
	private List<ParticleSystem> particles;
	
	public void OnInject()
	{
		Messenger.AddListener<TouchedObject>( "OBJECT_TOUCHED", ScreenTouched );
		Messenger.AddListener( "TOUCH_ENDED", TouchEnded );
		Messenger.AddListener( "MOVE_TO_NEW_AREA", TouchEnded );
		Messenger.AddListener( "ENEMY_PROJECTILE_DESTROYED", TouchEnded );
		Messenger.AddListener( "RESUME_GAME", TouchEnded );
		
		SetUpCursor();
	}
	
	private void ScreenTouched( TouchedObject touched )
	{
		GameObject objectHit = touched.objectHit;
		Vector3 point = touched.point;
		
		// Touching an object with an EnemyProjectileBase component neither moves the cursor nor
		// sends PLAYER_LOOK_AT.
		IEnemyProjectile enemyProjectileBase = objectHit.GetComponent<EnemyProjectileBase>();
		
		if( enemyProjectileBase == null )
		{
			// The cursor sits one unit above the hit point and one unit toward negative z. For
			// example, hit point (2, 0, 5) gives local position (2, 1, 4).
			cursor.transform.localPosition = new Vector3( point.x, point.y + 1.0f, point.z - 1.0f );
			cursor.SetActive( true );
			Messenger.Broadcast<Vector3>( "PLAYER_LOOK_AT", point );
		}
	}
	
	private void SetUpCursor()
	{
		cursor = ObjectPoolModel.instance.GetObjectForType( "TouchCursor", false );
		cursor.layer = 10;
		cursor.particleSystem.Stop();
		cursor.SetActive( false );
		
		particles = new List<ParticleSystem>();
		int count = cursor.transform.childCount;
		// Only direct children are collected; grandchildren keep their own lifetimes.
		for( int i = 0; i < count; i++ )
		{
			Transform child = cursor.transform.GetChild( i );
			ParticleSystem childParticleSystem = child.GetComponent<ParticleSystem>();
			particles.Add( childParticleSystem );
		}
		
		StandardLife();
	}
	
	/// <summary>
	/// Clear after Stop removes particles already emitted, so the next touch starts without
	/// leftovers.
	/// </summary>
	private void TouchEnded()
	{
		cursor.particleSystem.Stop();
		cursor.particleSystem.Clear();
		cursor.SetActive( false );
	}
	
	private void StandardLife()
	{
		UpdateParticleLife( 0.5f );
	}
	
	private void UpdateParticleLife( float lifetime )
	{
		cursor.particleSystem.startLifetime = lifetime;
		foreach( ParticleSystem particleSystem in particles )
		{
			particleSystem.startLifetime = lifetime;
		}
	}
}
