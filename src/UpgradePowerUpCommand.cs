/*
 * Raises the stored upgrade grade of one power-up by one step, up to Grade6, and broadcasts
 * POWER_UP_UPGRADE_UPDATED only when the grade changes.
 */
using IoC;
using Command;


public class UpgradePowerUpCommand : ICommand 
{
	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }
	
	public PowerUp powerUp{ private get; set; }

	public void Execute()
	{
		SetPowerUpUpgrade(powerUp);
	}

	/// <summary>
	/// The powerUp parameter hides the property of the same name, so this upgrades whichever
	/// power-up is passed in.
	/// </summary>
	public void SetPowerUpUpgrade(PowerUp powerUp)
	{
        PowerUpUpgrade powerUpUpgrade = powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
        // Grade0 also works as "no next grade": any grade without a case below, such as Grade6,
        // leaves it at Grade0.
        PowerUpUpgrade endingPowerUpUpgrade = PowerUpUpgrade.Grade0;

        switch (powerUpUpgrade)
        {
            case PowerUpUpgrade.Grade0:
                endingPowerUpUpgrade = PowerUpUpgrade.Grade1;
                break;
            case PowerUpUpgrade.Grade1:
                endingPowerUpUpgrade = PowerUpUpgrade.Grade2;
                break;
            case PowerUpUpgrade.Grade2:
                endingPowerUpUpgrade = PowerUpUpgrade.Grade3;
                break;
            case PowerUpUpgrade.Grade3:
                endingPowerUpUpgrade = PowerUpUpgrade.Grade4;
                break;
            case PowerUpUpgrade.Grade4:
                endingPowerUpUpgrade = PowerUpUpgrade.Grade5;
                break;
            case PowerUpUpgrade.Grade5:
                endingPowerUpUpgrade = PowerUpUpgrade.Grade6;
                break;
        }

        // For example, Grade2 becomes Grade3 and is saved; Grade6 maps to Grade0, fails this
        // check, and nothing is saved or broadcast.
        if (endingPowerUpUpgrade != powerUpUpgrade && endingPowerUpUpgrade != PowerUpUpgrade.Grade0)
        {
			powerUpUpgradeModel.SetPowerUpUpgrade(powerUp, endingPowerUpUpgrade);
            Messenger.Broadcast<PowerUp>(MessengerIds.POWER_UP_UPGRADE_UPDATED, powerUp);
        }
	}
}
