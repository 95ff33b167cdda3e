/// <summary>
/// String constants whose values differ from their identifiers, e.g. SLOW_DOWN holds Frozen and
/// MULTIPLER holds Powerup_X2.
/// </summary>
public class InGamePowerUpIcons
{
	public const string CUTLAS = "Powerup_Cutlass";
	public const string MULTIPLER = "Powerup_X2";
	public const string DESTROY_BOMB_SHIELD = "Powerup_Hammer";
	public const string ENEMIES_DIE_ON_ONE_HIT = "Powerup_One_Hit";
	public const string PLAYER_PROJECTILE_BOMB = "Powerup_Bomb";
	public const string COIN_AREAS = "Powerup_CoinFarmer";
	public const string COIN_MAGNET = "Powerup_CoinMagnet";
	public const string SLOW_DOWN = "Frozen";
}
