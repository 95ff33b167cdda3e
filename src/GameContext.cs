/*
 * Unity context for the main game. It routes NGUI generic events to this object, injects its own
 * store data service after the base Awake, and turns application pause and quit into messages.
 * Store data is saved on pause and told to quit on quit.
 */
using UnityEngine;

public class GameContext : UnityContext<Main>
{
	[IoC.Inject]
	public IStoreDataService storeData{ private get; set; }
	
	protected override void Awake()
	{
		UICamera.genericEventHandler = gameObject;
		base.Awake();
		// storeData is only set after this call, and both OnApplicationPause and OnApplicationQuit
		// use it.
		MonoInjection.Inject( this );
	}
	
	public void OnApplicationPause( bool pauseStatus )
	{
		if( pauseStatus == false )
		{
			// The resume message is not sent in the editor. APPLICATION_PAUSE is still broadcast
			// for both pause and resume.
			if( !Application.isEditor )
			{
				Messenger.Broadcast( "APPLICATION_PAUSE_RESUME" );
			}
		}
		else
		{
			storeData.Save();
		}
		
		Messenger.Broadcast<bool>( "APPLICATION_PAUSE", pauseStatus );
	}
	
	public void OnApplicationQuit()
	{
		storeData.Quit();
		
		Messenger.Broadcast( "APPLICATION_QUIT" );
	}
}
