/// <summary>
/// Maps the game's achievement ids to the ids of the Google Play achievement service.
/// </summary>
public static class AchievementTypes
{
	/// <summary>
	/// The Google Play console ids are not part of these sources, so the game's own id is used.
	/// </summary>
	public static string ConvertAchievementTypeForGooglePlay(string achievementId)
	{
		return achievementId;
	}
}
