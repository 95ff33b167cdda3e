/// <summary>
/// The store builds the game targets: Google or Amazon.
/// </summary>
public enum PlatformBuildVersion {
    Google,
    Amazon
}
