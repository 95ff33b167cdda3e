/// <summary>
/// Grand-prize outcomes, read from MysteryBoxPrize.grandPrize when its type is grandPrize.
/// </summary>
public enum MysteryBoxGrandPrizeType {
    Coins15000,
    Coins100000,
    Ruby
}
