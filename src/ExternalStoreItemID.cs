/// <summary>
/// Store product identifiers for coins, rubies, double coins and restore, plus Null last.
/// </summary>
public enum ExternalStoreItemID
{
	DoubleCoins,
	PileOfRubies,
	CrownOfRubies,
	BagOfRubies,
	PurseOfRubies,
	CartOfRubies,
	VaultOfRubies,
	BagOfCoins,
	ChaliceOfCoins,
	ChestOfCoins,
	Restore,
	Null
};
