/// <summary>
/// NONE is 0, the default of SceneFactory.ChangeScene.
/// </summary>
public enum SceneWindow {
    NONE,
    Default,
    PowerUps
}
