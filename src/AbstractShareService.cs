/*
 * Shared constants for the sharing services: store and Facebook app IDs, web pages and profile
 * links for the studio and the game, a consumer key and secret, and the feedback address and
 * subject. The class is abstract and has no members beyond these protected constants, so only
 * subclasses can reach them.
 */
using UnityEngine;

public abstract class AbstractShareService
{
    protected const string FB_APP_ID = "YOUR_FACEBOOK_APP_ID";
    protected const string APP_ID = "YOUR_STORE_APP_ID";
    
    protected const string TELDETIX_WEBSITE = "http://studio.example";
    protected const string TELDETIX_FACEBOOK_URL = "https://facebook.com/ExampleStudio";
    protected const string GAME_FACEBOOK_URL = "https://facebook.com/ExampleGame";
    protected const string GAME_FACEBOOK_APP_CENTER = "https://www.facebook.com/appcenter/examplegame";
    protected const string TELDETIX_TWITTER_URL = "https://twitter.com/ExampleStudio";
    protected const string TELDETIX_FACEBOOK_APP = "fb://profile/YOUR_STUDIO_PROFILE_ID";
    protected const string GAME_FACEBOOK_APP = "fb://profile/YOUR_GAME_PROFILE_ID";
    protected const string TELDETIX_TWITTER_APP = "twitter://user?screen_name=ExampleStudio";
    protected const string GAME_HELP_SUPPORT = "https://support.studio.example/hc/en-us/categories/example-game";
    protected const string GAME_IMAGE = "http://studio.example/examplegame/fbShare.jpg";

    protected const string CONSUMER_KEY = "YOUR_CONSUMER_KEY";
    protected const string CONSUMER_SECRET = "YOUR_CONSUMER_SECRET";
    
    protected const string INFO_EMAIL = "info@studio.example"; 
    protected const string FEEDBACK_SUBJECT = "Tiki Monkeys Feedback"; 
}
