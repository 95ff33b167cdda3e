/// <summary>
/// A two-state flag for whether a power-up is currently in use.
/// </summary>
public enum PowerUpInUse {
    InUse,
    NotInUse
}
