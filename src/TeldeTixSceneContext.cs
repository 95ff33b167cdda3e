/*
 * Loading scene context that relays application pause and quit as messenger broadcasts.
 */
using UnityEngine;

public class TeldeTixSceneContext : UnityContext<TeldeTixLoadingMain>
{
	protected override void Awake()
	{
		// Set root object default UI event handler
		UICamera.genericEventHandler = gameObject;
		// The handler is set before base.Awake, so it is already in place when the context's own
		// startup runs.
		base.Awake();
	}

	public void OnApplicationPause(bool pauseStatus)
	{
		Messenger.Broadcast(GameEvents.APPLICATION_PAUSE,pauseStatus);
	}

	public void OnApplicationQuit()
	{	
		Messenger.Broadcast(GameEvents.APPLICATION_QUIT);
	}
}
