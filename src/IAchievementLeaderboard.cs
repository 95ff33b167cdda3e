/// <summary>
/// Contract to show and update achievements and a leaderboard score, and report sign-in.
/// </summary>
public interface IAchievementLeaderboard
{
	void ShowAchievements();
	
	void SetAchievement(string achievementId, double progress);
	
	void ShowLeaderboard();
	
	void SetLeaderboardScore(int score);
	
	bool GetSignedIn();
}
