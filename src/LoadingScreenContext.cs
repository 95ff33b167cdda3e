/*
 * Loading-screen context. It routes NGUI generic events to this object and forwards application
 * pause and quit as plain messages, without the store saving that GameContext does.
 */
using UnityEngine;

public class LoadingScreenContext : UnityContext<LoadingScreenMain>
{
	protected override void Awake()
	{
		UICamera.genericEventHandler = gameObject;
		base.Awake();
	}
	
	public void OnApplicationPause( bool pauseStatus )
	{
		Messenger.Broadcast<bool>( "APPLICATION_PAUSE", pauseStatus );
	}
	
	public void OnApplicationQuit()
	{
		Messenger.Broadcast( "APPLICATION_QUIT" );
	}
}
