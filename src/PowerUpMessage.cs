/*
 * Defines string identifiers for power-up messages: adding and collecting one, a value for each
 * power-up kind, activation, icon, length, time, ending soon and deactivation, upgrades and
 * single-use stock, and start and finish notices for timed effects. Each value is a const, so it
 * is embedded at every place it is used, and any code that uses a changed value must be rebuilt.
 */
using UnityEngine;
using System.Xml.Schema;
using System.Xml.Serialization;

public class PowerUpMessage 
{
	public const string ADD_POWER_UP = "ADD_POWER_UP";
	
	public const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED";
	
	public const string POWER_UP_CUTLASS = "POWER_UP_CUTLAS";
	
	public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = "POWER_UP_ENEMIES_DIE_ON_ONE_HIT";
	
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = "POWER_UP_DESTROY_BOMB_AND_SHIELD";
	
	public const string POWER_UP_COIN_AREA = "POWER_UP_COIN_AREA";
	
	public const string POWER_UP_COIN_MAGNET = "POWER_UP_COIN_MAGNET";
	
	public const string POWER_UP_MYSTERY_BOX = "POWER_UP_MYSTERY_BOX";  
	
	public const string POWER_UP_RUBY =  "POWER_UP_RUBY";

	public const string POWER_UP_MULTIPLIER = "POWER_UP_MULTIPLIER";
	
	public const string POWER_UP_PLAYER_PROJECTILE_BOMB = "POWER_UP_PLAYER_PROJECTILE_BOMB";
	
	public const string POWER_UP_ACTIVATE = "POWER_UP_ACTIVATE";
	
	public const string POWER_UP_ICON = "POWER_UP_ICON";
	
	public const string POWER_UP_LENGTH = "POWER_UP_LENGTH";
	
	/// <summary>
	/// The string value says TIME_UPDATE, not TIME_TAKEN, so a literal typed from the constant name
	/// would not equal it.
	/// </summary>
	public const string POWER_UP_TIME_TAKEN = "POWER_UP_TIME_UPDATE";

	public const string POWER_UP_DEACTIVATE = "POWER_UP_DEACTIVATE";

	public const string POWER_UP_ENDING_SOON = "POWER_UP_ENDING_SOON";

	public const string POWER_UP_UPGRADE = "POWER_UP_UPGRADE";

	public const string POWER_UP_UPGRADE_UPDATED = "POWER_UP_UPGRADE_UPDATED";

	/// <summary>
	/// These are single-use messages: raising a count, the notice that counts changed, and one
	/// value for each single-use kind.
	/// </summary>
	public const string POWER_UP_SINGLE_USE_INCREASE = "POWER_UP_SINGLE_USE_INCREASE";

	public const string POWER_UP_SINGLE_USE_UPDATED = "POWER_UP_SINGLE_USE_UPDATED";

	public const string POWER_UP_SINGLE_USE_CUTLASS = "POWER_UP_SINGLE_USE_CUTLASS";

	public const string POWER_UP_SINGLE_USE_AREA_SKIP = "POWER_UP_SINGLE_USE_AREA_SKIP";

	public const string POWER_UP_SINGLE_USE_SCORE_BONUS = "POWER_UP_SINGLE_USE_SCORE_BONUS";

	public const string POWER_UP_CLEAR_CURRENT_AREA = "POWER_UP_CLEAR_CURRENT_AREA";

	public const string POWER_UP_SINGLE_USE_SLOW_DOWN = "POWER_UP_SINGLE_USE_SLOW_DOWN";
	
	public const string POWER_UP_CUTLASS_FINISH = "POWER_UP_CUTLASS_FINISH";
	
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_START = "POWER_UP_DESTROY_BOMB_AND_SHIELD_START";
	
	public const string POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH = "POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH";
}
