/*
 * Registers the device for Google Cloud Messaging and forwards the registration id, with the
 * player's language, to the backend. It logs incoming notification payloads and schedules the
 * local daily-challenge reminder, keeping only one at a time by storing its id. Event handlers are
 * attached in OnInject and removed on scene change.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;
using IoC;

public class PushNotificationsGoogle : IInitialize, IPushNotification
{
	private const string SENDER_ID = "YOUR_GCM_SENDER_ID";

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	[Inject]
	public Backend.IBackend backend { private get; set; }
	[Inject]
	public SettingsModel settingsModel { private get; set; }
	[Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; }
	
	public void OnInject()
	{
		GoogleCloudMessagingManager.registrationSucceededEvent += RegisteredSuccess;
		GoogleCloudMessagingManager.notificationReceivedEvent += NotificationReceived;

		// The registration result arrives through registrationSucceededEvent, which is why the
		// handlers are attached first.
		GoogleCloudMessaging.register( SENDER_ID );
		GoogleCloudMessaging.checkForNotifications();
		Messenger.AddListener("SCENE_CHANGE", Clear);
	}
	
	private void RegisteredSuccess(string regId)
	{
		RegisterWithBackend(regId);
	}

	private void NotificationReceived(Dictionary<string,object> results)
	{
		foreach( var obj in results )
		{
			Debug.Log("obj.Key " + obj.Key);
			Debug.Log("obj.Value " + obj.Value);
		}
	}
	
	private void RegisterWithBackend(string deviceId)
	{
		Backend.Shared.Model.PushNotificationDeviceDetails deviceDetails = new Backend.Shared.Model.PushNotificationDeviceDetails();
		deviceDetails.deviceId = deviceId;
		deviceDetails.language = settingsModel.language.ToString();
		backend.RegisterDevice(deviceDetails);
	}

	public void ClearBadgeCount()
	{
		GoogleCloudMessaging.cancelAll();
	}

	public void SetDailyChallengeNotification()
	{
		// Zero means no reminder is stored; otherwise the earlier one is cancelled so only the new
		// one remains.
		if(permanentDataService.dailyChallengeNotificationId != 0)
		{
			EtceteraAndroid.cancelNotification(permanentDataService.dailyChallengeNotificationId);
		}
		
		// The delay comes from the model, so 3600 seconds left schedules the reminder one hour
		// from now.
		long seconds  = dailyChallengeModel.GetSecondsRemainging();
		
		string title = Localization.instance.Get("gameName");
		string text = Localization.instance.Get("dailyChallengeNotification");	
		string ticker = Localization.instance.Get("gameName");	
		
		int notificationId = EtceteraAndroid.scheduleNotification(seconds, title, text, ticker, string.Empty);
		// The stored id is what the next call cancels.
		permanentDataService.dailyChallengeNotificationId = notificationId;
	}

	private void Clear()
	{
		GoogleCloudMessagingManager.registrationSucceededEvent -= RegisteredSuccess;
		GoogleCloudMessagingManager.notificationReceivedEvent -= NotificationReceived;
	}
}
