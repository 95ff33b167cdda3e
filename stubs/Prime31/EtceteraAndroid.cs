// Stand-in for Prime31's Etcetera Android plugin: native alerts, progress dialog, web view, email composer and local
// notifications. Nothing is drawn; alerts, web pages, emails and notifications are kept here to be read, and a pressed alert
// button is raised as the plugin would.
using System;
using System.Collections.Generic;

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;

	internal static void RaiseAlertButtonClicked(string button)
	{
		if (alertButtonClickedEvent != null) alertButtonClickedEvent(button);
	}
}

public static class EtceteraAndroid
{
	public class Alert
	{
		public string title;
		public string message;
		public string[] buttons;
	}

	public class Notification
	{
		public int id;
		public long secondsFromNow;
		public string title;
	}

	// The alert on screen (null when none), the last web page and email.
	public static Alert alert;
	public static string webViewUrl;
	public static string[] emailComposer;
	public static readonly List<Notification> scheduledNotifications = new List<Notification>();
	private static int lastNotificationId;

	public static void showAlert(string title, string message, string positiveButton)
	{
		alert = new Alert { title = title, message = message, buttons = new[] { positiveButton } };
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		alert = new Alert { title = title, message = message, buttons = new[] { positiveButton, negativeButton } };
	}

	// The user presses one of the buttons of the alert on screen.
	public static void pressAlertButton(string button)
	{
		if (alert == null || Array.IndexOf(alert.buttons, button) < 0)
		{
			throw new InvalidOperationException("No alert on screen with the button '" + button + "'");
		}
		alert = null;
		EtceteraAndroidManager.RaiseAlertButtonClicked(button);
	}

	public static void showProgressDialog(string title, string message)
	{
	}

	public static void hideProgressDialog()
	{
	}

	public static void showWebView(string url)
	{
		webViewUrl = url;
	}

	public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
	{
		emailComposer = new[] { toAddress, subject, text };
	}

	public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData)
	{
		lastNotificationId++;
		scheduledNotifications.Add(new Notification { id = lastNotificationId, secondsFromNow = secondsFromNow, title = title });
		return lastNotificationId;
	}

	public static void cancelNotification(int notificationId)
	{
		scheduledNotifications.RemoveAll(n => n.id == notificationId);
	}
}
