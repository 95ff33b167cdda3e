/*
 * Broadcasts an area-clear achievement when the completed-area count is exactly 10, 25, 50 or 75.
 */
using Command;

public class CheckClearAreaAchievementCommand : ICommand
{
	[IoC.Inject] public AreaModel areaModel { private get; set; }

	public void Execute()
	{
		int areasComplete = areaModel.areasComplete;
		
		// Exact matches mean each award fires on the run where the count lands on that number;
		// counts between them, or above 75, broadcast nothing.
		switch (areasComplete)
		{
		case 10:
			Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT,Achievements.Clear10Areas);
			break;
		case 25:
			Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT,Achievements.Clear25Areas);
			break;
		case 50:
			Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT,Achievements.Clear50Areas);
			break;
		case 75:
			Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT,Achievements.Clear75Areas);
			break;
		}
	}
}
