/// <summary>
/// The two scenes that can be loaded: the game or the menu.
/// </summary>
public enum SceneToLoad {
    GameScene,
    MenuScene
}
