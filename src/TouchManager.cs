/*
 * Each tick, casts a ray from the first touch into the scene. A hit broadcasts OBJECT_TOUCHED with
 * the hit object and point, and TOUCH_ENDED follows when the touch lifts. Touch is switched off
 * while moving to a new area or after a game-over hit. It is switched back on when a new area is
 * drawn or the game continues, and it is also skipped while paused.
 */
using UnityEngine;
using Holoville.HOTween;

public class TouchManager : ITickable 
{
	public bool allowTouch = true;
	
	[IoC.Inject]
	public GameStateModel gameStateModel { private get; set; }
	
	public TouchManager()
	{
		Messenger.AddListener( "MOVE_TO_NEW_AREA", DisableTouch );
		Messenger.AddListener( "DRAW_NEW_AREA", AllowTouch );
		
		Messenger.AddListener<GameOverReason>( "GAME_OVER_HIT", DisableTouch );		
		Messenger.AddListener<InternalPaymentDetails>( "CONTINUE_GAME", AllowTouch );
	}
	
	private void AllowTouch()
	{
		if( !allowTouch )
		{
			allowTouch = true;
		}
	}
	
	private void AllowTouch( InternalPaymentDetails payment )
	{
		AllowTouch();
	}
	
	private void DisableTouch( GameOverReason gameOverReason )
	{
		DisableTouch();
	}
	
	private void DisableTouch()
	{
		allowTouch = false;
	}
	
	public void Tick( float delta )
	{
		// Both conditions must hold. A paused game blocks touch without changing allowTouch, so
		// touch returns once the state leaves Paused.
		if( allowTouch && gameStateModel.state != GameState.Paused )
		{
			TouchSelect();
		}
	}
	
	private void TouchSelect()
	{
		if( Input.touchCount > 0 )
		{
			Ray ray;
			RaycastHit hit;
			// Only the first touch is used; further fingers are ignored.
			Touch touch = Input.GetTouch( 0 );
		    ray = Camera.main.ScreenPointToRay( touch.position );	
			if( Physics.Raycast( ray, out hit ) ) 
			{
				TouchedObject touchedObject;
				touchedObject = new TouchedObject();
				touchedObject.objectHit = hit.transform.gameObject;
				touchedObject.point = hit.point;
				Messenger.Broadcast<TouchedObject>( "OBJECT_TOUCHED", touchedObject );
			}
			
			// Sent even when the raycast missed, so listeners still reset when a touch lifts over
			// empty space.
			if( touch.phase == TouchPhase.Ended )
			{
				Messenger.Broadcast( "TOUCH_ENDED" );	
			}
		}
	}
	
	/// <summary>
	/// Mouse version of TouchSelect: rays are cast while "Fire1" is held, and releasing button 0
	/// broadcasts TOUCH_ENDED whether or not anything was hit.
	/// </summary>
	private void MouseSelect()
	{
		if( Input.GetButton( "Fire1" ) )
		{
			Ray ray;
			RaycastHit hit;
		    ray = Camera.main.ScreenPointToRay( Input.mousePosition );	
			if( Physics.Raycast( ray, out hit ) ) 
			{
				TouchedObject touchedObject;
				touchedObject = new TouchedObject();
				touchedObject.objectHit = hit.transform.gameObject;
				touchedObject.point = hit.point;
				Messenger.Broadcast<TouchedObject>( "OBJECT_TOUCHED", touchedObject );
			}
		}
		
		if( Input.GetMouseButtonUp( 0 ) )
		{
			Messenger.Broadcast( "TOUCH_ENDED" );
		}
	}
}
