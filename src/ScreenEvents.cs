/// <summary>
/// Messenger event names that show and hide menu and title screens.
/// Each value is the name the other side of the event uses.
/// </summary>
public static class ScreenEvents
{
	public const string ABOUT_US_SCREEN = "ABOUT_US_SCREEN";
	public const string BUY_MYSTERY_BOX_SCREEN = "BUY_MYSTERY_BOX_SCREEN";
	public const string DAILY_REWARD = "DAILY_REWARD";
	public const string LEADER_BOARD_SCREEN = "LEADER_BOARD_SCREEN";
	public const string MENU_SCREEN = "MENU_SCREEN";
	public const string MYSTERY_BOX_PRIZES_SCREEN = "MYSTERY_BOX_PRIZES_SCREEN";
	public const string MYSTERY_BOX_SCREEN = "MYSTERY_BOX_SCREEN";
	public const string PLAYER_CUTLASS_PROMOTION_POP_UP = "PLAYER_CUTLASS_PROMOTION_POP_UP";
	public const string POWERUP_SCREEN = "POWERUP_SCREEN";
	public const string SETTINGS = "SETTINGS";
	public const string TITLE_SCREEN = "TITLE_SCREEN";
}
