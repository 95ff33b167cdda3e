/*
 * Reports an achievement to the injected achievement service with a value of 100, remembering the
 * name so this instance won't report it twice.
 */
using Command;
using Backend;
using System.Collections.Generic;

public class AwardAchievementCommand : ICommand
{
	[IoC.Inject] public IAchievementLeaderboard achievementLeaderboard { private get; set; }
	public string achievement{ private get; set; }
	
	
	private Dictionary<string,bool> achievementsAwarded = new Dictionary<string, bool>();

	public void Execute()
	{
		if (!achievementsAwarded.ContainsKey(achievement)) 
		{
			achievementLeaderboard.SetAchievement (achievement, 100);
			achievementsAwarded [achievement] = true;
		}
	}
}
