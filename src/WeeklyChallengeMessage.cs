/*
 * Defines string identifiers for the weekly challenge; each value adds a WEEKLY_CHALLENGE_ prefix,
 * so short names such as COMPLETE still give strings distinct from every other value here.
 */
using UnityEngine;

public class WeeklyChallengeMessage {
	public const string GET_TIME_REMAINING = "WEEKLY_CHALLENGE_GET_TIME_REMAINING";
	public const string REMAINING_TIME_RETURNED = "WEEKLY_CHALLENGE_REMAINING_TIME_RETURNED";
	public const string UPDATE_WEEKLY_CHALLEGE_TIMESTAMP = "WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP";
	public const string TOKEN_COLLECTED = "WEEKLY_CHALLENGE_TOKEN_COLLECTED";
	public const string COMPLETE = "WEEKLY_CHALLENGE_COMPLETE";
}
