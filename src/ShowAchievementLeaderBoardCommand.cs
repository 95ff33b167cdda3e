/*
 * Opens the leaderboard view through the injected achievement service.
 */
using Command;

public class ShowAchievementLeaderBoardCommand : ICommand
{
	[IoC.Inject] public IAchievementLeaderboard achievementLeaderboard { private get; set; }
	
	public void Execute()
	{
		achievementLeaderboard.ShowLeaderboard();
	}
}
