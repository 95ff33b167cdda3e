/*
 * Counts actors targeted during one touch and broadcasts the running total as COMBO_COUNT.
 * Counting stops once six targets are reached and restarts when TOUCH_ENDED resets the count and
 * flag.
 */
using UnityEngine;

public class ParticleLineManager
{
	private GameObject line;
	private GameObject followLine;
	private Vector3 touchPosition;
	
	private int touchCount;

	private bool startDrawingLine = true;
	
	[IoC.Inject]
	public ComboModel comboModel { private get; set; }

	public ParticleLineManager()
	{
		Messenger.AddListener( "TOUCH_ENDED", TouchEnded );
		Messenger.AddListener<ActorTargeted>( "ACTOR_TARGETED", StartDrawLine );
		
		touchCount = 0;
	}
	
	private void TouchEnded()
	{
		startDrawingLine = true;
		touchCount = 0;
	}
	
	private void StartDrawLine( ActorTargeted actorTargeted )
	{
		if( startDrawingLine )
		{
			touchCount++;
			Messenger.Broadcast<int>( "COMBO_COUNT", touchCount );
			
			// For example, the sixth target broadcasts 6 and stops counting; a seventh target
			// during the same touch is ignored.
			if( touchCount >= 6 )
			{
				StopLineDrawing();
			}
		}
	}
	
	private void StopLineDrawing()
	{
		startDrawingLine = false;
	}
}
