/*
 * Opens the achievements view through the injected achievement service.
 */
using Command;

public class ShowAchievementUICommand : ICommand
{
	[IoC.Inject] public IAchievementLeaderboard achievementLeaderboard { private get; set; }
	
	public void Execute()
	{
		achievementLeaderboard.ShowAchievements();
	}
}
