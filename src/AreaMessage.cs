/*
 * Holds the string keys for area events on the Messenger. They cover area flow, finish signals,
 * storing area data, generation requests, movement and kill counts. The Messenger matches on the
 * string value, so a literal-string listener must use the value and not the constant name.
 */
#region Using Statements


#endregion

/// <summary>
/// Constants: Store string constant (usually for Messanger use)
/// </summary>
public class AreaMessage
{
	public const string FIRST_AREA_CREATED = "FIRST_AREA_CREATED";
	public const string MOVE_TO_NEW_AREA = "MOVE_TO_NEW_AREA";
	public const string DRAW_NEW_AREA = "DRAW_NEW_AREA";
	public const string CLEAN_UP_AREA = "CLEAN_UP_AREA";
	public const string COIN_AREA = "COIN_AREA";
	public const string FILL_GRID_WITH_COINS = "FILL_GRID_WITH_COINS";
	public const string REMOVE_COINS_IN_CURRENT_AREA = "REMOVE_COINS_IN_CURRENT_AREA";
	public const string SIEGE_AREA = "SIEGE_AREA";
	public const string SIEGE_AREA_COMPLETE = "SIEGE_AREA_COMPLETE";
	public const string DAILY_CHALLENGE = "DAILY_CHALLENGE";
	public const string GENERATE_DAILY_CHALLENGE_AREA = "GENERATE_DAILY_CHALLENGE_AREA";
	/// <summary>
	/// The value carries a GENERATE_ prefix that the constant name lacks.
	/// </summary>
	public const string DAILY_CHALLENGE_AREA_LAYOUT = "GENERATE_DAILY_CHALLENGE_AREA_LAYOUT";

	public const string FINISH_INTRO_AREA = "FINISH_INTRO_AREA";
	public const string FINISH_WARP_AREA = "FINISH_WARP_AREA";
	public const string FINISH_COIN_AREA = "FINISH_COIN_AREA";
	public const string FINISH_TUTORIAL_AREA = "FINISH_TUTORIAL_AREA";

	/// <summary>
	/// GenerateRandomAreaMediator broadcasts this only after it has filled the generate-area model.
	/// </summary>
	public const string STORE_ALL_AREA_INFO = "STORE_ALL_AREA_INFO";
	public const string STORE_AREA_ACTOR = "STORE_AREA_ACTOR";
	public const string STORE_ALL_AREAS_COMPLETE = "STORE_ALL_AREAS_COMPLETE";

	/// <summary>
	/// IntroAreaMediator broadcasts this constant, and its value is GENERATE_INTRO_AREA, not
	/// START_INTRO_AREA.
	/// </summary>
	public const string START_INTRO_AREA = "GENERATE_INTRO_AREA";
	public const string GENERATE_NEW_AREA = "GENERATE_NEW_AREA";
	public const string GENERATE_COIN_AREA = "GENERATE_COIN_AREA";
	public const string GENERATE_WARP_AREA = "GENERATE_WARP_AREA";
	
	public const string POSITION_AREA = "POSITION_AREA";
	public const string CHECK_IF_AREA_COMPLETE = "CHECK_IF_AREA_COMPLETE";
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";

	public const string REDUCE_SCORE_NEEDED_TO_END_AREA = "REDUCE_SCORE_NEEDED_TO_END_AREA";
	public const string AREA_KILLS_UPDATED = "AREA_KILLS_UPDATED";
	
	/// <summary>
	/// The value has no REMOVE_ part, unlike the constant name, so code that matches the literal
	/// must use ADD_ENVIRONMENT_POWER_UP_BOMB.
	/// </summary>
	public const string ADD_REMOVE_ENVIRONMENT_POWER_UP_BOMB = "ADD_ENVIRONMENT_POWER_UP_BOMB";
}
