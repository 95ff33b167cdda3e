/*
 * Broadcasts a full-upgrade achievement when a power-up reaches Grade6, the only grade checked.
 */
using Command;

public class UpgradePowerUpAchievementCommand : ICommand
{
	[IoC.Inject] public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }
	public PowerUp powerUp{ private get; set; }
	
	public void Execute()
	{
		PowerUpUpgrade upgrade = powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
		// Below Grade6 nothing is sent; at Grade6 a power-up with no case below sends nothing, and
		// each later run for the same power-up broadcasts again.
		if(upgrade == PowerUpUpgrade.Grade6)
		{
			switch (powerUp)
			{
			case PowerUp.CoinMagnet:
				Award(Achievements.FullyUpgradeCoinHook);
				break;
			case PowerUp.Multiplier:
				Award(Achievements.FullyUpgradeDoubleMultiplier);
				break;
			case PowerUp.DestoryBombsAndShields:
				Award(Achievements.FullyUpgradeRockHammer);
				break;
			case PowerUp.EnemiesDieOnOneHit:
				Award(Achievements.FullyUpgradeOneHit);
				break;
			case PowerUp.PlayerProjectileBomb:
				Award(Achievements.FullyUpgradeCannonGun);
				break;
			case PowerUp.CoinArea:
				Award(Achievements.FullyUpgradeCoinRush);
				break;
			}
		}
	}

	private void Award(string type)
	{
		Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT, type);
	}
}
