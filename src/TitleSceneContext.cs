/*
 * Title scene context that relays application pause and quit as messenger broadcasts.
 */
using UnityEngine;

public class TitleSceneContext : UnityContext<TitleMain>
{
	public void OnApplicationPause(bool pauseStatus)
	{
		Messenger.Broadcast(GameEvents.APPLICATION_PAUSE,pauseStatus);
	}

	public void OnApplicationQuit()
	{	
		Messenger.Broadcast(GameEvents.APPLICATION_QUIT);
	}
}
