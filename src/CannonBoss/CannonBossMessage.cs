/*
 * Holds the string keys for cannon boss events on the Messenger, inside the CannonBoss namespace.
 */
#region Using Statements

#endregion

namespace CannonBoss
{
	/// <summary>
	/// Constants: Store string constant (usually for Messanger use)
	/// </summary>
	public class CannonBossMessage
	{
		public const string CANNON_BOSS_STATE_CHANGE = "CANNON_BOSS_STATE_CHANGE";
		public const string CANNON_BOSS_PLAYER_HIT_PROJECTILE = "CANNON_BOSS_PLAYER_HIT_PROJECTILE";
		/// <summary>
		/// This value and PLAY_ANIMATION's value differ from their constant names, so listeners
		/// matching literals must use the values.
		/// </summary>
		public const string CANNON_BOSS_PROJECTILE_HIT_BOSS = "CANNON_BOSS_PROJECTILE_HIT";
		public const string CANNON_BOSS_PROJECTILE_MISS = "CANNON_BOSS_PROJECTILE_MISS";
		public const string SET_CANNON_TARGETS_ACTIVE = "SET_CANNON_TARGETS_ACTIVE";
		public const string PLAY_ANIMATION = "CANNON_BOSS_PLAY_ANIMATION";
	}
}
