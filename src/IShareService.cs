/// <summary>
/// Social, rating, website, support and feedback actions; Main binds a Google or an Amazon
/// implementation for each store.
/// </summary>
public interface IShareService
{
	void FacebookShareGame();
	void FacebookLikeGame();
	void FacebookLikeTeldeTix();
	void TwitterTweet();
	void TwitterFollow();
	void EmailFriends();
	void RateAppImmediately();
	void VisitWebsite();
	void HelpSupport();
	void InviteFriends();
	void Feedback();
	void PostScoreToTwitter(int score);
}
