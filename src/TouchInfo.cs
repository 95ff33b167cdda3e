/*
 * Data holder for a touch's position, whether its swipe has completed, and when the swipe started.
 */
using UnityEngine;

public class TouchInfo 
{
	public Vector2 touchPosition;
	public bool swipeComplete;
	public float timeSwipeStarted;
}
