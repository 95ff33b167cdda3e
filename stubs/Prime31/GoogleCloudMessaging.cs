// Stand-in for Prime31's Google Cloud Messaging plugin: registration succeeds, on a later frame, with a device id made
// from the sender id; no push notification ever arrives.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class GoogleCloudMessagingManager
	{
		public static event Action<string> registrationSucceededEvent;
		public static event Action<Dictionary<string, object>> notificationReceivedEvent;

		internal static void RaiseRegistrationSucceeded(string registrationId)
		{
			if (registrationSucceededEvent != null) registrationSucceededEvent(registrationId);
		}
	}

	public static class GoogleCloudMessaging
	{
		public static void register(string gcmSenderId)
		{
			PluginAnswer.NextFrame(() => GoogleCloudMessagingManager.RaiseRegistrationSucceeded("device-" + gcmSenderId));
		}

		public static void checkForNotifications()
		{
		}

		public static void cancelAll()
		{
		}
	}
}
