/// <summary>
/// Ways to earn free coins, including social actions, rating, videos and debug.
/// </summary>
public enum FreeCoinsTypes
{
	LikeTeldeTixFacebook, 
	LikeGameFacebook, 
	ShareGameFacebook,  
	FollowTeldeTixTwitter,  
	TweetTeldeTixTwitter, 
	EmailFriends,
	PlayWithYourFriendsFacebook,
	DebugExtraCoins,
	RateTheApp,
	WatchVideo
}
