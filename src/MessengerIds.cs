/// <summary>
/// Messenger event names sent by the power-up commands.
/// Each value is the name the other side of the event uses.
/// </summary>
public static class MessengerIds
{
	/// <summary>
	/// Each value equals its constant name, so code that passes the same text as a literal, as the
	/// composition root does for its own events, names the same event; changing a value here breaks
	/// that link.
	/// </summary>
	public const string ADD_ENVIRONMENT_POWER_UP_BOMB = "ADD_ENVIRONMENT_POWER_UP_BOMB";
	public const string AREA_SKIP_REMOVE_ALL_ACTORS = "AREA_SKIP_REMOVE_ALL_ACTORS";
	/// <summary>
	/// COIN_AREA, POWER_UP_COIN_AREA and FINISH_COIN_AREA are three different event names.
	/// </summary>
	public const string COIN_AREA = "COIN_AREA";
	public const string CUTLASS_BODY = "CUTLASS_BODY";
	public const string CUTLASS_HAND = "CUTLASS_HAND";
	public const string DAILY_CHALLENGE_COLLECTED = "DAILY_CHALLENGE_COLLECTED";
	public const string DESTROY_ALL_ENEMY_PROJECTILES = "DESTROY_ALL_ENEMY_PROJECTILES";
	public const string DRAW_NEW_AREA = "DRAW_NEW_AREA";
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";
	public const string FINISH_COIN_AREA = "FINISH_COIN_AREA";
	public const string HIDE_PISTOL = "HIDE_PISTOL";
	public const string MULTIPLIER_UPDATE = "MULTIPLIER_UPDATE";
	public const string PLAYER_ANIMATION = "PLAYER_ANIMATION";
	public const string PLAYER_LOOK_AT_CENTER = "PLAYER_LOOK_AT_CENTER";
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PLAY_COIN_RUSH_MUSIC = "PLAY_COIN_RUSH_MUSIC";
	/// <summary>
	/// The POWER_UP_ names for cutlass, one-hit kills, bomb and shield, coin area, coin magnet,
	/// mystery box, ruby, multiplier and player projectile bomb match the InGamePowerUpType members
	/// only by name; nothing here ties them together.
	/// </summary>
	public const string POWER_UP_COIN_AREA = "POWER_UP_COIN_AREA";
	public const string POWER_UP_COIN_MAGNET = "POWER_UP_COIN_MAGNET";
	/// <summary>
	/// Spelled with one S, unlike POWER_UP_CUTLASS_FINISH, so any literal used for this event must
	/// keep this exact spelling.
	/// </summary>
	public const string POWER_UP_CUTLAS = "POWER_UP_CUTLAS";
	public const string POWER_UP_CUTLASS_FINISH = "POWER_UP_CUTLASS_FINISH";
	public const string POWER_UP_DEACTIVATE = "POWER_UP_DEACTIVATE";
	/// <summary>
	/// This name, its START form and its FINISH form are three separate event names.
	/// </summary>
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = "POWER_UP_DESTROY_BOMB_AND_SHIELD";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = "POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH";
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = "POWER_UP_DESTROY_BOMB_AND_SHIELD_START";
	public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = "POWER_UP_ENEMIES_DIE_ON_ONE_HIT";
	public const string POWER_UP_MULTIPLIER = "POWER_UP_MULTIPLIER";
	public const string POWER_UP_MYSTERY_BOX = "POWER_UP_MYSTERY_BOX";
	public const string POWER_UP_PLAYER_PROJECTILE_BOMB = "POWER_UP_PLAYER_PROJECTILE_BOMB";
	public const string POWER_UP_RUBY = "POWER_UP_RUBY";
	public const string POWER_UP_UPGRADE_UPDATED = "POWER_UP_UPGRADE_UPDATED";
	public const string SHOW_PISTOL = "SHOW_PISTOL";
	public const string STOP_COIN_RUSH_MUSIC = "STOP_COIN_RUSH_MUSIC";
	public const string TOUCH_ENDED = "TOUCH_ENDED";
	public const string UPDATE_PLAYER_CUTLASS = "UPDATE_PLAYER_CUTLASS";
	public const string WEEKLY_CHALLENGE_TOKEN_COLLECTED = "WEEKLY_CHALLENGE_TOKEN_COLLECTED";
}
