/// <summary>
/// Scene identifiers, including separate loading scenes for the main menu and game.
/// </summary>
public enum GameScenes {
    Title,
    MainMenu,
    MainMenuLoading,
    Game,
    GameLoading,
    Intro
}
