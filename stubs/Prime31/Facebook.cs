// Stand-in for Prime31's Facebook Android plugin (FacebookAndroid, FacebookManager, Facebook graph requests): nobody is
// signed in, so logins (on a later frame, after the login dialog) and reauthorisations end in their failure events and
// graph requests answer with an error.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public enum HTTPVerb
	{
		GET,
		POST
	}

	public enum FacebookSessionDefaultAudience
	{
		Everyone
	}

	public class P31Error
	{
		public string message { get; set; }
	}

	public static class FacebookManager
	{
		public static event Action sessionOpenedEvent;
		public static event Action<P31Error> loginFailedEvent;
		public static event Action reauthorizationSucceededEvent;
		public static event Action<P31Error> reauthorizationFailedEvent;

		internal static void RaiseLoginFailed(P31Error error)
		{
			if (loginFailedEvent != null) loginFailedEvent(error);
		}

		internal static void RaiseReauthorizationFailed(P31Error error)
		{
			if (reauthorizationFailedEvent != null) reauthorizationFailedEvent(error);
		}
	}

	public static class FacebookAndroid
	{
		// The dialogs asked for, by name ("share" for the share dialog), to be read.
		public static readonly List<string> dialogsShown = new List<string>();

		public static void init(bool printDebugOutput)
		{
		}

		public static bool isSessionValid()
		{
			return false;
		}

		public static void loginWithReadPermissions(string[] permissions)
		{
			PluginAnswer.NextFrame(() => FacebookManager.RaiseLoginFailed(new P31Error { message = "Not signed in to Facebook" }));
		}

		public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience defaultAudience)
		{
			FacebookManager.RaiseReauthorizationFailed(new P31Error { message = "Not signed in to Facebook" });
		}

		public static void logout()
		{
		}

		public static List<object> getSessionPermissions()
		{
			return new List<object>();
		}

		public static void showDialog(string dialogType, Dictionary<string, string> options)
		{
			dialogsShown.Add(dialogType);
		}

		public static void showFacebookShareDialog(Dictionary<string, object> parameters)
		{
			dialogsShown.Add("share");
		}
	}

	public class Facebook
	{
		public static readonly Facebook instance = new Facebook();

		public bool debugRequests;

		public void graphRequest(string path, Action<string, object> completionHandler)
		{
			graphRequest(path, HTTPVerb.GET, null, completionHandler);
		}

		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			graphRequest(path, verb, null, completionHandler);
		}

		// Without a session there is no access token, so the Graph API refuses every request.
		public void graphRequest(string path, HTTPVerb verb, Dictionary<string, object> parameters, Action<string, object> completionHandler)
		{
			completionHandler("Not signed in to Facebook", null);
		}
	}
}
