using UnityEngine;

/// <summary>
/// Only signals that the intro area should start, then removes this component.
/// </summary>
public class IntroAreaMediator : MonoBehaviour 
{
	public void Start()
	{
		Messenger.Broadcast(AreaMessage.START_INTRO_AREA);
		
		GameObject.Destroy(this);
	}
}
