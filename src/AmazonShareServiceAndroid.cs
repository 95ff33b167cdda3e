/*
 * Routes the share menu's actions to social plugins on Amazon Android builds. Facebook actions
 * open share dialogs or URLs, and email and web pages go through EtceteraAndroid. Twitter actions
 * all follow one pattern: attach one-shot login handlers, show the login dialog if needed, then
 * run the action from the success handler or directly. The text to tweet is stored in a field
 * first because the login callback does not receive it.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using IoC;

public class AmazonShareServiceAndroid : AbstractShareService, IInitialize, IShareService
{
	/// <summary>
	/// Set by TwitterTweet or PostScoreToTwitter just before PostMessageToTwitter; PostStatusUpdate
	/// reads it after login completes.
	/// </summary>
	private string twitterMessage;
	private const string APP_URL = "http://www.amazon.com/gp/mas/dl/android?p=com.teldetixstudios.tikimonkeys";

	[Inject]
	public IShowAlert showAlert { private get; set; }

	public void OnInject()
	{
		// Runs at injection so the Twitter plugin is set up with the base class's consumer
		// credentials before any Twitter method below is called.
		TwitterAndroid.init( CONSUMER_KEY, CONSUMER_SECRET );
	}
	
	public void FacebookShareGame()
	{
		string description = Localization.instance.Get("shareServiceShareGameFacebook");
		string name = Localization.instance.Get("gameName");
		var dict = new Dictionary<string,object>{{"name",name},{"picture",GAME_IMAGE},{"link",GAME_FACEBOOK_APP_CENTER},{"description",description}};
		FacebookAndroid.showFacebookShareDialog( dict );
	}
	
	public void FacebookLikeGame()
	{
		Application.OpenURL(GAME_FACEBOOK_URL);
	}
	
	public void FacebookLikeTeldeTix()
	{
		Application.OpenURL(TELDETIX_FACEBOOK_URL);
	}
	
	public void TwitterTweet()
	{
		twitterMessage = Localization.instance.Get("shareServiceTwitterTweet");
		PostMessageToTwitter();
	}
	
	private void PostMessageToTwitter()
	{
		// Both handlers are attached before the login dialog, so whichever result arrives detaches
		// both; otherwise a later login would post this message again.
		TwitterManager.loginSucceededEvent += PostStatusUpdate;
		TwitterManager.loginFailedEvent += RemovePostStatusListeners;
		
		if( !TwitterAndroid.isLoggedIn() ) 
		{
			TwitterAndroid.showLoginDialog();
		} 
		else 
		{
			// Already logged in: the handler is called directly with an empty string, which still
			// detaches the handlers added above.
			PostStatusUpdate( string.Empty );
		}
	}
	
	private void PostStatusUpdate( string str )
	{
		RemovePostStatusListeners(str);
		TwitterAndroid.postStatusUpdate( twitterMessage );
		
		string postToTwitterTitle = Localization.instance.Get("postToTwitter");
		string[] postToTwitterButtonLabels = new string[]{Localization.instance.Get("ok")};
		// The same localized string serves as both title and body, with one OK button and no
		// callback.
		showAlert.Alert( postToTwitterTitle, postToTwitterTitle, postToTwitterButtonLabels, null);
	}
	
	private void RemovePostStatusListeners( string str )
	{
		TwitterManager.loginSucceededEvent -= PostStatusUpdate;
		TwitterManager.loginFailedEvent -= RemovePostStatusListeners;
	}
	
	public void TwitterFollow()
	{
		TwitterManager.loginSucceededEvent += FollowTeldeTix;
		TwitterManager.loginFailedEvent += RemoveFollowTeldeTixListeners;
		
		if( !TwitterAndroid.isLoggedIn() ) 
		{
			TwitterAndroid.showLoginDialog();
		} 
		else
		{
			FollowTeldeTix( string.Empty );
		}
	}
	
	private void FollowTeldeTix( string str )
	{
		RemoveFollowTeldeTixListeners(str);
		
		Dictionary<string,string> parameters = new Dictionary<string, string>();
		// Follow request through the generic REST call, posting to the friendships endpoint for a
		// fixed screen name with follow set to true.
		parameters["screen_name"] = "TeldeTixStudios";
		parameters["follow"] = "true";
		TwitterAndroid.performRequest( "post", "1.1/friendships/create.json", parameters );
	}
	
	private void RemoveFollowTeldeTixListeners( string str )
	{
		TwitterManager.loginSucceededEvent -= FollowTeldeTix;
		TwitterManager.loginFailedEvent -= RemoveFollowTeldeTixListeners;
	}
	
	public void EmailFriends()
	{
		string subject = Localization.instance.Get("shareServiceEmailSubject");
		string body = Localization.instance.Get("shareServiceEmailBody");
		EtceteraAndroid.showEmailComposer( string.Empty, subject, body, false );
	}
	
	public void RateApp()
	{
	}
	
	public void RateAppImmediately()
	{
		Application.OpenURL("amzn://apps/android?p=com.teldetixstudios.tikimonkeys");
	}
	
	public void VisitWebsite()
	{
		EtceteraAndroid.showWebView(TELDETIX_WEBSITE);
	}
	
	public void HelpSupport()
	{
		EtceteraAndroid.showWebView(GAME_HELP_SUPPORT);
	}
	
	public void InviteFriends()
	{
		var dict = new Dictionary<string,string>{
			{"app_id", APP_ID},
			{"message", Localization.instance.Get("shareServiceShareGameFacebook")}
		};
		
		FacebookAndroid.showDialog("apprequests", dict );
	}
	
	public void Feedback()
	{
		EtceteraAndroid.showEmailComposer( INFO_EMAIL, FEEDBACK_SUBJECT, string.Empty, false );
	}
	
	public void PostScoreToTwitter(int score)
	{
		string post = Localization.instance.Get("postScoreToTwitter");
		twitterMessage = string.Format(post, score.ToString());
		PostMessageToTwitter();
	}
}
