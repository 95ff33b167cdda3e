/// <summary>
/// If these are stored or compared as ints, inserting a value shifts the ones after it; appending
/// does not.
/// </summary>
public enum MenuSceneToLoad {
    TitleScene,
    GameScene,
    MenuScene
}
