/*
 * Defines string identifiers for user-interface messages, in this order: the notice that screens
 * are set, a value for each screen or popup to open, values to close the mystery box screens, a
 * value for going to each scene, and general requests such as changing screen, queuing and showing
 * popups, and showing icons. Each is a compile-time constant, so it can be a case label in a
 * switch on a message string.
 */
using UnityEngine;

public class UIMessages { 
	
	// Set Screens
	public const string SCREENS_SET = "SCREENS_SET";
	
	// User interface screens
	public const string GAMESCREEN_PAUSE = "GAMESCREEN_PAUSE";
	public const string PAUSESCREEN_RESUME = "PAUSESCREEN_RESUME";
	
	public const string SETTINGS = "SETTINGS";
	public const string SETTINGS_LANGUAGE = "SETTINGS_LANGUAGE";

	public const string GAME_OVER_SCREEN = "GAME_OVER_SCREEN";
	
	public const string PURCHASE_POP_UP = "PURCHASE_POP_UP"; 
	
	public const string FREE_RUBY_POP_UP = "FREE_RUBY_POP_UP";
	
	public const string DAILY_REWARD = "DAILY_REWARD";

	public const string TITLE_SCREEN = "TITLE_SCREEN";
	public const string MENU_SCREEN = "MENU_SCREEN";
	public const string MENU_SCREEN_ADVERT = "MENU_SCREEN_ADVERT";
	
	/// <summary>
	/// Normal and ultimate mystery boxes each have a box screen and a prizes screen, and each has a
	/// close value further down.
	/// </summary>
	public const string MYSTERY_BOX_SCREEN = "MYSTERY_BOX_SCREEN";
	public const string MYSTERY_BOX_PRIZES_SCREEN = "MYSTERY_BOX_PRIZES_SCREEN";
	
	public const string ULTIMATE_MYSTERY_BOX_SCREEN = "ULTIMATE_MYSTERY_BOX_SCREEN" ;
	public const string ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN = "ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN" ;
	
	/// <summary>
	/// The paid and free coin screens use separate values.
	/// </summary>
	public const string GET_COINS_SCREEN = "GET_COINS_SCREEN";
	public const string GET_FREE_COINS_SCREEN = "GET_FREE_COINS_SCREEN";
	
	public const string UPGRADES_SCREEN = "UPGRADES_SCREEN";
	public const string GOALS_SCREEN = "GOALS_SCREEN";
	
	public const string CHARACTER_SELECT_SCREEN = "CHARACTER_SELECT_SCREEN";
	public const string CUTLASS_SELECT_SCREEN = "CUTLASS_SELECT_SCREEN";
	public const string QUIT_SCREEN = "QUIT_SCREEN";
	
	/// <summary>
	/// There are two splat overlays, one for each colour.
	/// </summary>
	public const string SPLAT_SCREEN_ORANGE = "SPLAT_SCREEN_ORANGE";
	public const string SPLAT_SCREEN_GREEN = "SPLAT_SCREEN_GREEN";
	
	public const string LEADER_BOARD_SCREEN = "LEADER_BOARD_SCREEN";
	
	public const string ABOUT_US_SCREEN = "ABOUT_US_SCREEN";
	
	public const string PLAY_WITH_YOUR_FRIENDS = "PLAY_WITH_YOUR_FRIENDS";
	
	public const string DOUBLE_COINS_SCREEN = "DOUBLE_COINS_SCREEN";
	
	public const string NOT_ENOUGH_RUBIES_SCREEN = "NOT_ENOUGH_RUBIES_SCREEN";
	
	public const string POWER_UP_PROMPT_SCREEN = "POWER_UP_PROMPT_SCREEN";
	
	public const string BUY_POWER_UP_SCREEN = "BUY_POWER_UP_SCREEN";
	
	public const string DAILY_CHALLENGE_SCREEN = "DAILY_CHALLENGE_SCREEN";
	
	public const string TREASURE_SCREEN = "TREASURE_SCREEN";
	
	public const string POWERUP_SCREEN = "POWERUP_SCREEN";
    
	public const string WEEKLY_CHALLENGE_SCREEN = "WEEKLY_CHALLENGE_SCREEN";
	
	public const string BUY_MYSTERY_BOX_SCREEN = "BUY_MYSTERY_BOX_SCREEN";
    
	/// <summary>
	/// These are promotion popups, one for a character and one for a cutlass.
	/// </summary>
	public const string PLAYER_CHARACTER_PROMOTION_POP_UP = "PLAYER_CHARACTER_PROMOTION_POP_UP";	
	
	public const string PLAYER_CUTLASS_PROMOTION_POP_UP = "PLAYER_CUTLASS_PROMOTION_POP_UP";
	
	// Close screens
	public const string CLOSE_MYSTERY_BOX_SCREEN = "CLOSE_MYSTERY_BOX_SCREEN";
	public const string CLOSE_ULTIMATE_MYSTERY_BOX_SCREEN = "CLOSE_ULTIMATE_MYSTERY_BOX_SCREEN";
 
    // Messages go to scene
    public const string GO_TO_GAME_SCENE					= "GO_TO_GAME_SCENE";
	/// <summary>
	/// Each scene has a direct value, and the game and menu scenes also have a loading-scene value;
	/// the menu has a further variant that opens the power-up window.
	/// </summary>
	public const string GO_TO_GAME_LOADING_SCENE 			= "GO_TO_GAME_LOADING_SCENE";
    public const string GO_TO_MENU_SCENE					= "GO_TO_MENU_SCENE";
	public const string GO_TO_MENU_LOADING_SCENE 			= "GO_TO_MENU_LOADING_SCENE";
	public const string GO_TO_MENU_SCENE_POWER_UP_WINDOW 	= "GO_TO_MENU_SCENE_POWER_UP_WINDOW";
	public const string GO_TO_TITLE_SCENE					= "GO_TO_TITLE_SCENE";
	public const string GO_TO_INTRO_SCENE					= "GO_TO_INTRO_SCENE";

	public const string MULTIPLIER_UPDATE = "MULTIPLIER_UPDATE";
	
	/// <summary>
	/// Showing and hiding the purchase screen use separate values rather than one toggle.
	/// </summary>
	public const string DISPLAY_PURCHASE_SCREEN = "DISPLAY_PURCHASE_SCREEN";
    public const string HIDE_PURCHASE_SCREEN = "HIDE_PURCHASE_SCREEN";
	
	public const string CHANGE_SCREEN = "CHANGE_SCREEN";
	
	/// <summary>
	/// This value reports that a popup was added to a queue, while DISPLAY_POP_UP asks for one to
	/// be shown; game-over and menu popups have values of their own.
	/// </summary>
	public const string POP_UP_ADDED_TO_QUEUE = "POP_UP_ADDED_TO_QUEUE";
	
	public const string DISPLAY_POP_UP = "DISPLAY_POP_UP";
	
	public const string GAME_OVER_POP_UP = "GAME_OVER_POP_UP";
	
	public const string MENU_POP_UP = "MENU_POP_UP";
	
	public const string ENCYCLOPEDIA_SCREEN = "ENCYCLOPEDIA_SCREEN";
	
	public const string LEVEL_UP_SCREEN = "LEVEL_UP_SCREEN";

	public const string SHOW_ACHIEVEMENT_ICON = "SHOW_ACHIEVEMENT_ICON" ;
	
	public const string SHOW_GOOGLE_PLUS_ICON = "SHOW_GOOGLE_PLUS_ICON ";
	
	/// <summary>
	/// Asks for the rate-app prompt; the rating actions themselves are in ShareMessage.
	/// </summary>
	public const string RATE_APP_SHOW = "RATE_APP_SHOW";
}
