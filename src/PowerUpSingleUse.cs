/// <summary>
/// Names are parts of saved keys.
/// </summary>
public enum PowerUpSingleUse {
    AreaSkip,
    ScoreBonus,
    Cutlas,
    SlowDown,
    ClearArea,
    MysteryBox,
    Shield
}
