/// <summary>
/// Holds string constants, each set to text identical to its own identifier, grouped by the
/// headings and names as screens, game events, player statistics and purchase kinds. The class has
/// no methods or state; it only supplies fixed keys that other code can pass instead of typing
/// literals. Because they are const, the values are embedded into calling code at compile time, so
/// changing one takes effect only in code recompiled afterwards.
/// </summary>
public class AnalyticsTypes
{
	/// <summary>
	/// Identifier and value keep the same spelling here and throughout, so a comparison against the
	/// constant or against a literal with the same text matches the same key.
	/// </summary>
	public const string GAME_OVER_SCREEN = "GAME_OVER_SCREEN";
	public const string GAME_OVER_HIT = "GAME_OVER_HIT";
	public const string CONTINUE_GAME_USING_PREMIUM_CURRENCY = "CONTINUE_GAME_USING_PREMIUM_CURRENCY";
	
	/// <summary>
	/// Most constants from here to MISSION_SET_COMPLETE end in _SCREEN, but several, such as
	/// MYSTERY_BOX, SETTINGS_LANGUAGE and the two POP_UP entries, do not, so filtering by that
	/// suffix would miss members of this block.
	/// </summary>
	public const string BUY_MORE_COINS_SCREEN = "BUY_MORE_COINS_SCREEN";
	public const string BUY_MORE_PREMIUM_CURRENCY_SCREEN = "BUY_MORE_PREMIUM_CURRENCY_SCREEN";
    public const string DAILY_REWARDS_SCREEN = "DAILY_REWARDS_SCREEN";
	public const string TITLE_SCREEN = "TITLE_SCREEN";
	public const string MENU_SCREEN = "MENU_SCREEN";
	public const string GET_COINS_SCREEN = "GET_COINS_SCREEN";
	public const string GET_FREE_COINS_SCREEN = "GET_FREE_COINS_SCREEN";
	public const string UPGRADES_SCREEN = "UPGRADES_SCREEN";
	public const string GOALS_SCREEN = "GOALS_SCREEN";
	public const string SETTINGS_SCREEN = "SETTINGS_SCREEN";
	public const string SETTINGS_LANGUAGE = "SETTINGS_LANGUAGE";
	public const string CHARACTER_SELECT_SCREEN = "CHARACTER_SELECT_SCREEN";
	public const string CUTLASS_SELECT_SCREEN = "CUTLASS_SELECT_SCREEN";
	public const string LEADER_BOARD_SCREEN = "LEADER_BOARD_SCREEN";
	public const string ABOUT_US_SCREEN = "ABOUT_US_SCREEN";
	public const string MYSTERY_BOX = "MYSTERY_BOX";
	public const string MYSTERY_BOX_PRIZES = "MYSTERY_BOX_PRIZES";
	
	public const string ULTIMATE_MYSTERY_BOX_SCREEN = "ULTIMATE_MYSTERY_BOX_SCREEN";	
	public const string ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN = "ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN";
	
	public const string PLAYER_WITH_YOUR_FRIENDS = "PLAYER_WITH_YOUR_FRIENDS";
	public const string DOUBLE_COINS_SCREEN = "DOUBLE_COINS_SCREEN";
	public const string RATE_APP_SCREEN = "RATE_APP_SCREEN";
	public const string NOT_ENOUGH_RUBIES_SCREEN = "NOT_ENOUGH_RUBIES_SCREEN";
	
	public const string POWER_UP_PROMPT_SCREEN = "POWER_UP_PROMPT_SCREEN";
	public const string BUY_POWER_UP_SCREEN = "BUY_POWER_UP_SCREEN";
	public const string DAILY_CHALLENGE_SCREEN = "DAILY_CHALLENGE_SCREEN";
	
	public const string NEW_IN_THIS_UPDATE_SCREEN = "NEW_IN_THIS_UPDATE_SCREEN";
	public const string TREASURE_SCREEN = "TREASURE_SCREEN";
	public const string POWERUP_SCREEN = "POWERUP_SCREEN";
	public const string WEEKLY_CHALLENGE_SCREEN = "WEEKLY_CHALLENGE_SCREEN";
	public const string BUY_MYSTERY_BOX_SCREEN = "BUY_MYSTERY_BOX_SCREEN";
	
	public const string PLAYER_CHARACTER_PROMOTION_POP_UP = "PLAYER_CHARACTER_PROMOTION_POP_UP";
	public const string PLAYER_CUTLASS_PROMOTION_POP_UP = "PLAYER_CUTLASS_PROMOTION_POP_UP";
	
	public const string MISSION_GOAL_COMPLETE = "MISSION_GOAL_COMPLETE";
	public const string MISSION_SET_COMPLETE = "MISSION_SET_COMPLETE";

	
	// Player Stats
	public const string PLAYER_SCORE = "PLAYER_SCORE";
	/// <summary>
	/// Statistic keys follow the same rule: PLAYER_COINS holds the text PLAYER_COINS, so a string
	/// match on either form finds the same key.
	/// </summary>
	public const string PLAYER_COINS = "PLAYER_COINS";
	public const string AREA_COMPLETED = "AREA_COMPLETED";
	public const string COIN_AREA = "COIN_AREA";
	public const string DAILY_CHALLENGE_AREA = "DAILY_CHALLENGE_AREA";
	public const string WEEKLY_CHALLENGE_COMPLETE = "WEEKLY_CHALLENGE_COMPLETE";
	
	public const string TOTAL_AREAS_CLEARED = "TOTAL_AREAS_CLEARED";
	/// <summary>
	/// The identifier and value share the spelling DIEING; editing only one would break the
	/// identifier-equals-value rule kept throughout this class.
	/// </summary>
	public const string SESSION_LENGTH_WITHOUT_DIEING = "SESSION_LENGTH_WITHOUT_DIEING";
	
	public const string PLAYER_CHARACTER_PURCHASED = "PLAYER_CHARACTER_PURCHASED";
	public const string PLAYER_CHARACTER_FACEBOOK_LIKE = "PLAYER_CHARACTER_FACEBOOK_LIKE";
	
	public const string PLAYER_CUTLASS_PURCHASED = "PLAYER_CUTLASS_PURCHASED";
	
	
	//Money Spent
	public const string INTERNAL_SOFT_CURRENCY_PURCHASE = "INTERNAL_SOFT_CURRENCY_PURCHASE";
	public const string INTERNAL_PREMIUM_CURRENCY_PURCHASE = "INTERNAL_PREMIUM_CURRENCY_PURCHASE";
	public const string INTERNAL_CHARACTER_TOKEN_PURCHASE = "INTERNAL_CHARACTER_TOKEN_PURCHASE";
	public const string EXTERNAL_ITEM_PURCHASED = "EXTERNAL_ITEM_PURCHASED";
	public const string POWER_UP_SINGLE_USE_PURCHASED = "POWER_UP_SINGLE_USE_PURCHASED";
	public const string POWER_UP_UPGRADE_PURCHASED = "POWER_UP_UPGRADE_PURCHASED";
	
	/// <summary>
	/// These last four follow the Money Spent heading yet name no purchase, so position in the file
	/// is only a loose grouping.
	/// </summary>
	public const string TUTORIAL_COMPLETE = "TUTORIAL_COMPLETE";
	public const string ENCYCLOPEDIA_SCREEN = "ENCYCLOPEDIA_SCREEN";
	public const string LEVEL_UP_SCREEN = "LEVEL_UP_SCREEN";
	public const string TWITTER_SCORE_SHARE = "TWITTER_SCORE_SHARE";
}
