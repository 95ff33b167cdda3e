/*
 * Amazon push-notification service that keeps a single scheduled daily-challenge notification; the
 * init and badge methods do nothing.
 */
using UnityEngine;

public class PushNotificationsAmazon : IoC.IInitialize, IPushNotification {
	[IoC.Inject]
	public IPermanentDataService permanentDataService{private get; set;}

	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel{private get; set;}

	public void OnInject(){
	}	
	
	public void ClearBadgeCount(){
	}

	/// <summary>
	/// A stored id of 0 is taken to mean nothing is scheduled. Otherwise the earlier notification
	/// is cancelled, and the new id is saved so the next call replaces it instead of adding
	/// another.
	/// </summary>
	public void SetDailyChallengeNotification(){
		if(permanentDataService.dailyChallengeNotificationId != 0){
			EtceteraAndroid.cancelNotification(permanentDataService.dailyChallengeNotificationId);
		}
		
		long remainingSeconds = dailyChallengeModel.GetSecondsRemainging();
		string ticker = Localization.instance.Get("gameName");
		string message = Localization.instance.Get("dailyChallengeNotification");
		string title = Localization.instance.Get("gameName");
		
		int identifier = EtceteraAndroid.scheduleNotification(remainingSeconds, ticker, message, title, string.Empty);
		permanentDataService.dailyChallengeNotificationId = identifier;
	}
}
