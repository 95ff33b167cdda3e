#region Using Statements

#endregion

/// <summary>
/// Constants: Store string constant (usually for Messanger use)
/// </summary>
public class AchievementMessage
{
	/// <summary>
	/// Senders and listeners match on these string values, so changing a value breaks both ends.
	/// </summary>
	public const string SHOW_ACHIEVEMENTS = "SHOW_ACHIEVEMENTS";
	public const string AWARD_ACHIEVEMENT = "AWARD_ACHIEVEMENT";
	public const string SHOW_ACHIEVEMENT_LEADERBOARD = "SHOW_ACHIEVEMENT_LEADERBOARD";
}
