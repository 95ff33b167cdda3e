/// <summary>
/// Reads and writes power-up upgrade grades through the permanent data service and derives bonuses,
/// costs and labels from them. The grade is stored as a string and parsed back on every query, so
/// IsMaxUpgrade, GetExtraTimeBasedOnUpgrade and GetCostOfNextUpgrade each read the stored value
/// afresh.
/// </summary>
public class PowerUpUpgradeModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public PowerUpUpgradeModel()
	{
	}
	
	public PowerUpUpgrade GetPowerUpUpgrade(PowerUp powerUp) 
	{
		PowerUpUpgrade upgrade = PowerUpUpgrade.Grade0;
		
		string grade = permanentDataService.GetPowerUpUpgrade(powerUp);

		// Null or empty storage yields Grade0; otherwise the name is parsed ignoring case, and
		// Enum.Parse throws on a string that names no grade.
		if(!string.IsNullOrEmpty(grade))
		{
			upgrade = (PowerUpUpgrade)System.Enum.Parse(typeof(PowerUpUpgrade), grade, true);
		}
		
		return upgrade;
	}
	
	public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade)
	{
		permanentDataService.SetPowerUpUpgrade(powerUp, upgrade);
	}
	
	public bool IsMaxUpgrade(PowerUp powerUp)
	{
		PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
		
		// Grade6 is the top grade, and the tables below stop there.
		if(upgrade == PowerUpUpgrade.Grade6)
		{
			return true;
		}
		
		return false;
	}
	
	public int GetExtraTimeBasedOnUpgrade(PowerUp powerUp) 
	{
		PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
		
		// Two extra per grade: Grade3 gives 6 and Grade6 gives 12.
		switch(upgrade)
		{
			case PowerUpUpgrade.Grade0:
				return 0;
			case PowerUpUpgrade.Grade1:
				return 2;
			case PowerUpUpgrade.Grade2:
				return 4;
			case PowerUpUpgrade.Grade3:
				return 6;
			case PowerUpUpgrade.Grade4:
				return 8;
			case PowerUpUpgrade.Grade5:
				return 10;
			case PowerUpUpgrade.Grade6:
				return 12;
		}
		
		return 0;
	}
	
	public int GetCostOfNextUpgrade(PowerUp powerUp) 
	{
		PowerUpUpgrade upgrade = GetPowerUpUpgrade(powerUp);
		
		// Price to go from the current grade to the next: at Grade0 the next step costs 500.
		// Grade6, which has no next step, and unlisted values return 0.
		switch(upgrade)
		{
			case PowerUpUpgrade.Grade0:
				return 500;
			case PowerUpUpgrade.Grade1:
				return 1500;
			case PowerUpUpgrade.Grade2:
				return 5000;
			case PowerUpUpgrade.Grade3:
				return 15000;
			case PowerUpUpgrade.Grade4:
				return 30000;
			case PowerUpUpgrade.Grade5:
				return 50000;
		}
		
		return 0;
	}
	
	public string GetPowerUpName(PowerUp powerUp)
	{
		string toReturn = string.Empty;
		
		// Each key is a localization entry; an unlisted power-up leaves the key as string.Empty.
		switch(powerUp)
		{
			case PowerUp.EnemiesDieOnOneHit:
				toReturn = "upgradesOneHit";
				break;
			case PowerUp.CoinArea:
				toReturn = "upgradesCoinArea";
				break;
			case PowerUp.PlayerProjectileBomb:
				toReturn = "upgradesBombProjectile";
				break;
			case PowerUp.CoinMagnet:
				toReturn = "upgradesCoinMagnet";
				break;
			case PowerUp.Multiplier:
				toReturn = "upgradesMultiplierX2";
				break;
			case PowerUp.DestoryBombsAndShields:
				toReturn = "upgradesHammer";
			break;
		}
		
		return Localization.instance.Get(toReturn);
	}
	
	public string GetPowerUpDescription(PowerUp powerUp)
	{
		string toReturn = string.Empty;
		
		switch(powerUp)
		{
			case PowerUp.EnemiesDieOnOneHit:
				toReturn = "upgradesOneHitDescription";
				break;
			case PowerUp.CoinArea:
				toReturn = "upgradesCoinAreaDescription";
				break;
			case PowerUp.PlayerProjectileBomb:
				toReturn = "upgradesBombProjectileDescription";
				break;
			case PowerUp.CoinMagnet:
				toReturn = "upgradesCoinMagnetDescription";
				break;
			case PowerUp.Multiplier:
				toReturn = "upgradesMultiplierX2Description";
				break;
			case PowerUp.DestoryBombsAndShields:
				toReturn = "upgradesHammerDescription";
			break;
		}
		
		return Localization.instance.Get(toReturn);
	}
}
