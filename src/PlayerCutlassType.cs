/// <summary>
/// Saved by name (ToString, parsed back ignoring case).
/// </summary>
public enum PlayerCutlassType {
    Wooden,
    Trident,
    FishingRod,
    Telescope,
    Ukelele,
    RollingPin,
    Steal,
    Candy,
    Samuri,
    Legend,
    Hammer
}
