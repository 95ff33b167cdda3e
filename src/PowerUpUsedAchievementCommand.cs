/*
 * Maps a power-up usage message to its achievement and broadcasts the award; messages other than
 * the four power-up events are ignored.
 */
using Command;

public class PowerUpUsedAchievementCommand : ICommand
{
	public string message { private get; set; }
	
	public void Execute()
	{
		// Switching on a string needs the GameEvents case labels to be compile-time constants, and
		// the match is exact and case-sensitive.
		switch(message)
		{	
			case GameEvents.POWER_UP_CUTLAS:
				Award(Achievements.UseCutlassPowerUp);
				break;
			case GameEvents.POWER_UP_MYSTERY_BOX:
				Award(Achievements.UseMysteryBoxPowerUp);
				break;
			case GameEvents.POWER_UP_SINGLE_USE_AREA_SKIP:
				Award(Achievements.UseAreaSkipPowerUp);
				break;
			case GameEvents.POWER_UP_SINGLE_USE_SCORE_BONUS:
				Award(Achievements.UseScoreBonusPowerUp);
				break;
		}
	}

	private void Award(string type)
	{
		Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT, type);
	}
}
