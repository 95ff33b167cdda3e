/*
 * Persists power-up progress: the upgrade chosen per power-up, a stock count per single-use item,
 * lifetime and per-mission pickup counts per in-game type, and mystery boxes bought in the
 * mission. Each value is cached in memory, filled from the store on first read, and every change
 * writes through at once. Recording a pickup raises the lifetime and mission counts together.
 * ClearMissionData resets the mission counts and the mystery-box count. The store service must be
 * assigned before any member is used.
 */
using System;
using System.Collections.Generic;

namespace Services.PermanentData
{
	public class PowerUpData
	{
		const string POWER_UP_UPGRADES = "POWER_UP_UPGRADES_";
		const string POWER_UP_SINGLE_USE = "POWER_UP_SINGLE_USE_";
		const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED_";
		const string POWER_UP_COLLECTED_IN_MISSION = "POWER_UP_COLLECTED_IN_MISSION_";
		const string MYSTERY_BOX_PURCHASED_IN_MISSION = "MYSTERY_BOX_PURCHASED_IN_MISSION";

		/// <summary>
		/// Keyed by the full store key (prefix plus enum name) rather than by the enum value.
		/// </summary>
		Dictionary<string, string> powerUpUpgrades = new Dictionary<string, string>();
		Dictionary<string, int> powerUpSingleUse = new Dictionary<string, int>();
		
		/// <summary>
		/// Keyed by enum value using the comparer instances from InGamePowerUpTypeEnumComparer; a
		/// missing key means the count is not yet loaded.
		/// </summary>
		Dictionary<InGamePowerUpType, int> powerUpCollected;
		Dictionary<InGamePowerUpType, int> powerUpCollectedInMission;
		
		int _mysteryBoxPurchasedInMission;
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}
		
		public PowerUpData()
		{
			powerUpCollected = new Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.dataInstance);
			powerUpCollectedInMission = new Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.dataMissionInstance);
		}
		
		public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade)
		{
			string key = POWER_UP_UPGRADES + powerUp.ToString();
			string val = upgrade.ToString();
			
			powerUpUpgrades[key] = val;
			// The cache is updated first and the same string is then written, so cache and store
			// match after the call.
			storeDataService.SetString(key, val);
		}
		
		public string GetPowerUpUpgrade(PowerUp powerUp)
		{
			string key = POWER_UP_UPGRADES + powerUp.ToString();
			
			if(powerUpUpgrades.ContainsKey(key))
			{
				return powerUpUpgrades[key];
			}
			
			string upgrade = storeDataService.GetString(key);
			powerUpUpgrades[key] = upgrade;
			return upgrade;
		}
		
		public void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount)
		{
			string key = POWER_UP_SINGLE_USE + singleUse.ToString();
			
			powerUpSingleUse[key] = amount;
			storeDataService.SetInt(key, powerUpSingleUse[key]);
		}
		
		public int GetSingleUseAmount(PowerUpSingleUse singleUse)
		{
			string key = POWER_UP_SINGLE_USE + singleUse.ToString();
			
			if(powerUpSingleUse.ContainsKey(key))
			{
				return powerUpSingleUse[key];
			}
			
			int amount;
			// Shield is the only kind read with a second argument, 3; every other kind uses the
			// one-argument read.
			if(singleUse == PowerUpSingleUse.Shield)
			{
				amount = storeDataService.GetInt(key, 3);
			}
			else
			{
				amount = storeDataService.GetInt(key);
			}
			powerUpSingleUse[key] = amount;
			return amount;
		}
		
		public void EnumeratePowerUpCollected(InGamePowerUpType powerUp)
		{
			string powerUpName = POWER_UP_COLLECTED + powerUp.ToString();
			
			if(powerUpCollected.ContainsKey(powerUp) == false)
			{
				powerUpCollected[powerUp] = storeDataService.GetInt(powerUpName);
			}
			
			// Example: stored 2 and nothing cached, so it loads 2, increments to 3 and writes 3.
			// The mission count is then raised as well.
			int newNum = ++powerUpCollected[powerUp];
			storeDataService.SetInt(powerUpName, newNum);
			
			EnumeratePowerUpCollectedInMission(powerUp);
		}

		public int GetPowerUpCollected(InGamePowerUpType powerUp)
		{
			string powerUpName = POWER_UP_COLLECTED + powerUp.ToString();

			if(powerUpCollected.ContainsKey(powerUp))
			{
		    	return powerUpCollected[powerUp];
			}

			int storedCount = storeDataService.GetInt(powerUpName);
			powerUpCollected[powerUp] = storedCount;
			return storedCount;
		}
        
        void EnumeratePowerUpCollectedInMission(InGamePowerUpType powerUp)
        {
            string powerUpName = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();

            if (powerUpCollectedInMission.ContainsKey(powerUp) == false)
            {
                powerUpCollectedInMission[powerUp] = storeDataService.GetInt(powerUpName);
            }
			
			int newNum = ++powerUpCollectedInMission[powerUp];
			storeDataService.SetInt(powerUpName, newNum);
        }
        
		public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp)
		{
			if(powerUpCollectedInMission.ContainsKey(powerUp))
			{
		    	return powerUpCollectedInMission[powerUp];
			}

            string powerUpName = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
			int storedCount = storeDataService.GetInt(powerUpName);
			powerUpCollectedInMission[powerUp] = storedCount;
			return storedCount;
		}
        
		public void ClearMissionData()
		{
            // Zeroes the mission key of every enum value, including ones never cached, before
            // emptying the cache so later reads reload the zeros.
            foreach (InGamePowerUpType powerUp in Enum.GetValues(typeof(InGamePowerUpType)))
            {
                string powerUpName = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
                storeDataService.SetInt(powerUpName, 0);
            }
			
			powerUpCollectedInMission.Clear();
            // Goes through the setter, so the zero is written to the store as well as the field.
            mysteryBoxPurchasedInMission = 0;
		}

        public int mysteryBoxPurchasedInMission 
        {
            get
            {
                // A zero field means reload, so while no box has been bought each read goes to the
                // store.
                if(_mysteryBoxPurchasedInMission == 0)
                {
                    _mysteryBoxPurchasedInMission = storeDataService.GetInt(MYSTERY_BOX_PURCHASED_IN_MISSION);
                }
                return _mysteryBoxPurchasedInMission;
            }
            set
            {
                storeDataService.SetInt(MYSTERY_BOX_PURCHASED_IN_MISSION, value);
                _mysteryBoxPurchasedInMission = value;
            }
        }
	}
}
