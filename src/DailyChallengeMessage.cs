/*
 * Holds the string keys for daily challenge events on the Messenger. They cover piece collection,
 * completion, piece and tile movement, a new day and time-remaining checks.
 */
#region Using Statements

#endregion

/// <summary>
/// Constants: Store string constant (usually for Messanger use)
/// </summary>
public class DailyChallengeMessage
{
	public const string DAILY_CHALLENGE_COLLECTED = "DAILY_CHALLENGE_COLLECTED";
	public const string DAILY_CHALLENGE_COMPLETE = "DAILY_CHALLENGE_COMPLETE";
	public const string DAILY_CHALLENGE_PIECE_MOVED = "DAILY_CHALLENGE_PIECE_MOVED";
	/// <summary>
	/// Name and value share the CHALLEGE spelling, so code using the literal must match it exactly.
	/// </summary>
	public const string DAILY_CHALLEGE_ALL_PIECES_COLLECTED = "DAILY_CHALLEGE_ALL_PIECES_COLLECTED";
	public const string DAILY_CHALLENGE_MOVE_TILES_DOWN = "DAILY_CHALLENGE_MOVE_TILES_DOWN";
	public const string DAILY_CHALLENGE_NEW_DAY = "DAILY_CHALLENGE_NEW_DAY";
	public const string DAILY_CHALLENGE_CHECK_TIME_REMAINING = "DAILY_CHALLENGE_CHECK_TIME_REMAINING";
}
