/// <summary>
/// Game lifecycle states; Intro is zero, so a default-initialized state is Intro.
/// </summary>
public enum GameState {
    Intro,
    Running,
    Paused,
    Finished
}
