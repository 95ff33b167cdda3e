/*
 * Maps social, rating and support messages to calls on the injected share service. Each handler
 * that does something logs its name through Debug.Log first. Most handlers are one-line forwards.
 * PlayWithFriendsSuccess instead grants premium currency using the free-currency model, records
 * that reward as given and broadcasts a pop-up with the amount. PostScoreToTwitter logs an
 * analytics event before passing the score to the service.
 */
using UnityEngine;
using IoC;

public class ShareController : IInitialize
{

	#region Required Components
	
	[Inject]
	public IShareService shareService { private get; set; }
	
	[Inject]
	public IAnalytics analytics { private get; set; }

	[Inject]
	public FreeCurrencyModel freeCurrencyModel {private get; set;}

	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel {private get; set;}

	public void OnInject ()
	{
		Messenger.AddListener(MessageStrings.FACEBOOK_SHARE_GAME, FacebookShareGame);
		Messenger.AddListener(MessageStrings.FACEBOOK_LIKE_GAME, FacebookLikeGame);
		Messenger.AddListener(MessageStrings.FACEBOOK_LIKE_TELDETIX, FacebookLikeTeldeTix);
		Messenger.AddListener(MessageStrings.TWITTER_TWEET, TwitterTweet);
		Messenger.AddListener(MessageStrings.TWITTER_FOLLOW, TwitterFollow);
		Messenger.AddListener(MessageStrings.EMAIL_FRIENDS, EmailFriends);
		Messenger.AddListener(MessageStrings.RATE_APP, RateApp);
		Messenger.AddListener(MessageStrings.RATE_APP_IMMEDIATELY, RateAppImmediately);
		Messenger.AddListener(MessageStrings.VISIT_WEBSITE, VisitWebsite);
		Messenger.AddListener(MessageStrings.HELP_SUPPORT, HelpSupport);
		Messenger.AddListener(MessageStrings.PLAY_WITH_FRIENDS_SUCCESS, PlayWithFriendsSuccess);
		Messenger.AddListener(MessageStrings.INVITE_FRIENDS, InviteFriends);
		Messenger.AddListener(MessageStrings.FEEDBACK, Feedback);
		// This is the only share message with a payload: the score to post.
		Messenger.AddListener<int>(MessageStrings.POST_SCORE_TO_TWITTER, PostScoreToTwitter);
	}
	
	#endregion

	#region Facebook

	private void FacebookShareGame()
	{
		Debug.Log("FacebookShareGame");
		shareService.FacebookShareGame();
	}

	private void FacebookLikeGame()
	{
		Debug.Log("FacebookLikeGame");
		shareService.FacebookLikeGame();
	}

	private void FacebookLikeTeldeTix()
	{
		Debug.Log ("FacebookLikeTeldeTix");
		shareService.FacebookLikeTeldeTix();
	}

	#endregion

	#region Twitter

	private void TwitterTweet()
	{
		Debug.Log("TwitterTweet");
		shareService.TwitterTweet();
	}

	private void TwitterFollow()
	{
		Debug.Log("TwitterFollow");
		shareService.TwitterFollow();
	}

	#endregion
	
	private void EmailFriends()
	{
		Debug.Log("EmailFriends");
		shareService.EmailFriends();
	}

	private void RateApp()
	{
	}

	private void RateAppImmediately()
	{
		Debug.Log ("Rate App Immediately");
		shareService.RateAppImmediately();
	}

	private void VisitWebsite()
	{
		Debug.Log("Visit Website");
		shareService.VisitWebsite();
	}

	private void HelpSupport()
	{
		Debug.Log ("Help Support");
		shareService.HelpSupport();
	}

	private void PlayWithFriendsSuccess()
	{
		Debug.Log ("PlayWithFriendsSuccess");
		// The reward amount comes from the free-currency model for this reward type and is not
		// fixed here.
		int rewardAmount = freeCurrencyModel.GetFreeValue(FreeCoinsTypes.PlayWithYourFriendsFacebook);
		premiumCurrencyModel.IncreasePlayerPremiumCurrency(rewardAmount);
		// Recorded only after the currency increase has run.
		freeCurrencyModel.SetFreeCurrencyRewarded(FreeCoinsTypes.PlayWithYourFriendsFacebook);
		// The pop-up receives the same amount that was added.
		Messenger.Broadcast(MessageStrings.FREE_RUBY_POP_UP, rewardAmount);
	}

	private void InviteFriends ()
	{
		Debug.Log("InviteFriends");
		shareService.InviteFriends();
	}

	private void Feedback()
	{
		Debug.Log("Feedback");
		shareService.Feedback();
	}

	private void PostScoreToTwitter(int score)
	{
		Debug.Log("Post Score To Twitter");
		// The analytics event is logged before the share request is made.
		analytics.LogEvent ("TWITTER_SCORE_SHARE");
		shareService.PostScoreToTwitter(score);
	}
}
