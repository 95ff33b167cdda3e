/*
 * Defines string identifiers for sharing and social actions: Facebook share and like, tweeting and
 * following, emailing or inviting friends, rating the app, visiting the website, help, feedback
 * and posting a score to Twitter.
 */
using UnityEngine;

public class ShareMessage {
	
	public const string FACEBOOK_SHARE_GAME = "FACEBOOK_SHARE_GAME";
	public const string FACEBOOK_LIKE_GAME = "FACEBOOK_LIKE_GAME";
	public const string FACEBOOK_LIKE_TELDETIX = "FACEBOOK_LIKE_TELDETIX";
	public const string TWITTER_TWEET = "TWITTER_TWEET";
	public const string TWITTER_FOLLOW = "TWITTER_FOLLOW";
	public const string EMAIL_FRIENDS = "EMAIL_FRIENDS"; 
	public const string RATE_APP = "RATE_APP"; 
    public const string RATE_APP_IMMEDIATELY = "RATE_APP_IMMEDIATELY";
	/// <summary>
	/// Its value differs from the constant name, so the name and the value cannot be used in place
	/// of each other.
	/// </summary>
	public const string RATE_APP_COMPLETE = "NEVR_RATE_APP"; 
	public const string VISIT_WEBSITE = "VISIT_WEBSITE";
    public const string HELP_SUPPORT = "HELP_SUPPORT";
    public const string PLAY_WITH_FRIENDS_SUCCESS = "PLAY_WITH_FRIENDS_SUCCESS";
	
	public const string INVITE_FRIENDS = "INVITE_FRIENDS";
	
	public const string FEEDBACK = "FEEDBACK";
	
	

    public const string POST_SCORE_TO_TWITTER = "POST_SCORE_TO_TWITTER";
}
