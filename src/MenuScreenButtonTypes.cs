/// <summary>
/// Names are parts of saved keys.
/// </summary>
public enum MenuScreenButtonTypes {
    CutlassV130,
    TreasureV130,
    ClearAreaPowerUpV150,
    SlowDownPowerUpV150,
    PlayerCharactersV152,
    NewInUpdateV152
}
