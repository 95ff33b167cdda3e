/// <summary>
/// Selects which of MysteryBoxPrize's three prize fields holds the drawn prize.
/// </summary>
public enum MysteryBoxType {
    regular,
    premium,
    grandPrize
}
