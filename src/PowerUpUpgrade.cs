/// <summary>
/// Saved by name (ToString, parsed back ignoring case); Grade6 is the maximum.
/// </summary>
public enum PowerUpUpgrade {
    Grade0,
    Grade1,
    Grade2,
    Grade3,
    Grade4,
    Grade5,
    Grade6
}
