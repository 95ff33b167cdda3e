// Stand-in for Prime31's Twitter Android plugin: nobody is signed in, so the login dialog ends in loginFailedEvent and nothing is posted.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class TwitterManager
	{
		public static event Action<string> loginSucceededEvent;
		public static event Action<string> loginFailedEvent;

		internal static void RaiseLoginFailed(string error)
		{
			if (loginFailedEvent != null) loginFailedEvent(error);
		}
	}

	public static class TwitterAndroid
	{
		public static void init(string consumerKey, string consumerSecret)
		{
		}

		public static bool isLoggedIn()
		{
			return false;
		}

		public static void showLoginDialog()
		{
			TwitterManager.RaiseLoginFailed("Not signed in to Twitter");
		}

		public static void postStatusUpdate(string status)
		{
		}

		public static void performRequest(string methodType, string path, Dictionary<string, string> parameters)
		{
		}
	}
}
