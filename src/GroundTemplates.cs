/// <summary>
/// Names are folder names under the ground template resources; the swap order runs Jungle to DragonBay.
/// </summary>
public enum GroundTemplates {
    Jungle,
    Temple,
    PirateShip,
    MermaidLagoon,
    DragonBay
}
