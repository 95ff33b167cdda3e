/*
 * Holds the string keys for visual effect requests on the Messenger. They cover one-shot, rotated
 * and moving effects, and starting looping effects, optionally on the player, and stopping them.
 */
#region Using Statements


#endregion

/// <summary>
/// Constants: Store string constant (usually for Messanger use)
/// </summary>
public class EffectsMessage
{
	public const string PLAY_EFFECT = "PLAY_EFFECT";
	public const string PLAY_EFFECT_ROTATION = "PLAY_EFFECT_ROTATION";
	public const string PLAY_MOVING_EFFECT = "PLAY_MOVING_EFFECT";
	public const string PLAY_LOOPING_EFFECT = "PLAY_LOOPING_EFFECT";
	public const string PLAY_LOOPING_EFFECT_ON_PLAYER = "PLAY_LOOPING_EFFECT_ON_PLAYER";
	public const string STOP_LOOPING_EFFECT = "STOP_LOOPING_EFFECT";
}
