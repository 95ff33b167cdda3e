/// <summary>
/// Messenger event names used by the scene contexts, achievements, actors and payments.
/// Each value is the name the other side of the event uses.
/// </summary>
public static class GameEvents
{
	public const string ACTOR_ADDED = "ACTOR_ADDED";
	public const string ADD_ACTOR = "ADD_ACTOR";
	public const string APPLICATION_PAUSE = "APPLICATION_PAUSE";
	public const string APPLICATION_PAUSE_RESUME = "APPLICATION_PAUSE_RESUME";
	public const string APPLICATION_QUIT = "APPLICATION_QUIT";
	public const string AWARD_ACHIEVEMENT = "AWARD_ACHIEVEMENT";
	public const string BACK_BUTTON = "BACK_BUTTON";
	public const string COIN_TO_CREATE = "COIN_TO_CREATE";
	public const string CREATE_ACTOR = "CREATE_ACTOR";
	public const string CUTLASS_UNLOCKED = "CUTLASS_UNLOCKED";
	public const string MAKE_PAYMENT = "MAKE_PAYMENT";
	public const string PLAY_EFFECT = "PLAY_EFFECT";
	public const string PLAY_MENU_MUSIC = "PLAY_MENU_MUSIC";
	public const string POWER_UP_CUTLAS = "POWER_UP_CUTLAS";
	public const string POWER_UP_MYSTERY_BOX = "POWER_UP_MYSTERY_BOX";
	public const string POWER_UP_SINGLE_USE_AREA_SKIP = "POWER_UP_SINGLE_USE_AREA_SKIP";
	public const string POWER_UP_SINGLE_USE_PURCHASED = "POWER_UP_SINGLE_USE_PURCHASED";
	public const string POWER_UP_SINGLE_USE_SCORE_BONUS = "POWER_UP_SINGLE_USE_SCORE_BONUS";
	public const string PURCHASE_CUTLASS = "PURCHASE_CUTLASS";
}
