/// <summary>
/// Achievement ids, as awarded through AWARD_ACHIEVEMENT and sent to the achievement service.
/// </summary>
public static class Achievements
{
	/// <summary>
	/// Each value is the same text as its constant's name, and ConvertAchievementTypeForGooglePlay
	/// returns its argument unchanged, so this exact string is the id the achievement service
	/// receives; editing a value changes the id sent even if the constant's name stays.
	/// </summary>
	public const string LavaBombs250 = "LavaBombs250";
	public const string ExploadableBarrel250 = "ExploadableBarrel250";
	public const string SmashableBarrel250 = "SmashableBarrel250";
	public const string Crate250 = "Crate250";
	public const string ShakingCactus250 = "ShakingCactus250";
	public const string BoomFruit250 = "BoomFruit250";
	/// <summary>
	/// The digits at the end of a name are part of the id string, not a value the code reads;
	/// nothing here derives a count from them.
	/// </summary>
	public const string Lemurs500 = "Lemurs500";
	public const string Chimps500 = "Chimps500";
	public const string Orangutans500 = "Orangutans500";
	public const string LavaGorilla500 = "LavaGorilla500";
	public const string WoodenGorilla500 = "WoodenGorilla500";
	public const string CoinCollector500 = "CoinCollector500";
	public const string Baboon500 = "Baboon500";
	public const string WitchDoctor500 = "WitchDoctor500";
	public const string Clear10Areas = "Clear10Areas";
	public const string Clear25Areas = "Clear25Areas";
	public const string Clear50Areas = "Clear50Areas";
	public const string Clear75Areas = "Clear75Areas";
	public const string UnlockPirate = "UnlockPirate";
	public const string UnlockAllPirates = "UnlockAllPirates";
	public const string CollectCoins1000 = "CollectCoins1000";
	public const string CollectCoins10000 = "CollectCoins10000";
	public const string CollectCoins100000 = "CollectCoins100000";
	/// <summary>
	/// The power-up and upgrade ids are plain strings as well: nothing in this class ties one to a
	/// power-up or upgrade type, so callers choose the constant themselves.
	/// </summary>
	public const string UseCutlassPowerUp = "UseCutlassPowerUp";
	public const string UseMysteryBoxPowerUp = "UseMysteryBoxPowerUp";
	public const string UseAreaSkipPowerUp = "UseAreaSkipPowerUp";
	public const string UseScoreBonusPowerUp = "UseScoreBonusPowerUp";
	public const string FullyUpgradeCoinHook = "FullyUpgradeCoinHook";
	public const string FullyUpgradeDoubleMultiplier = "FullyUpgradeDoubleMultiplier";
	public const string FullyUpgradeRockHammer = "FullyUpgradeRockHammer";
	public const string FullyUpgradeOneHit = "FullyUpgradeOneHit";
	public const string FullyUpgradeCannonGun = "FullyUpgradeCannonGun";
	public const string FullyUpgradeCoinRush = "FullyUpgradeCoinRush";
}
