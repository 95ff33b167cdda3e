/*
 * Menu scene context: it sets the UI event handler, lets UI clicks through only after a short
 * delay, and turns application pause and quit into messenger broadcasts, saving stored data on
 * pause and calling its Quit on exit.
 */
using UnityEngine;
using System.Collections;

public class MenuSceneContext : UnityContext<MenuMain>
{
	[IoC.Inject] public IStoreDataService storeData { private get; set; }

	public GameObject uiCamera;

	protected override void Awake()
	{
		// Set root object default UI event handler
		UICamera.genericEventHandler = gameObject;
		base.Awake();
		MonoInjection.Inject( this );		
	}

	public void Start()
	{
		StartCoroutine(AllowClick());
	}

	private IEnumerator AllowClick()
	{
		yield return new WaitForSeconds(0.1f);
		UICamera cam = uiCamera.GetComponent<UICamera>();
		// A mask of 1 has only bit 0 set, so after the 0.1 second wait events reach objects on
		// layer 0.
		cam.eventReceiverMask = 1;
	}

	public void OnApplicationPause(bool pauseStatus)
	{
		if(!pauseStatus)
		{
			Messenger.Broadcast(GameEvents.APPLICATION_PAUSE_RESUME);
		}
		else 
		{
			storeData.Save();
		}
		Messenger.Broadcast(GameEvents.APPLICATION_PAUSE,pauseStatus);
	}

	public void OnApplicationQuit()
	{	
		storeData.Quit();
		Messenger.Broadcast(GameEvents.APPLICATION_QUIT);
	}
}
