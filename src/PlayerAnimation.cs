/// <summary>
/// Animation states the player character can be put in, for menu and game.
/// </summary>
public enum PlayerAnimation {
    MenuIdle,
    CharacterSelect,
    NoAnimation,
    GameShoot,
    GameRun,
    GameStart,
    GameSlash,
    GameMagic,
    FinishedRun
}
