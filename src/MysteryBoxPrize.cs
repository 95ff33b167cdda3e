/// <summary>
/// The drawn prize: type says which of regular, premium and grandPrize holds it.
/// </summary>
public class MysteryBoxPrize
{
	public MysteryBoxType type;
	public MysteryBoxRegularType regular;
	public MysteryBoxPremiumType premium;
	public MysteryBoxGrandPrizeType grandPrize;
}
