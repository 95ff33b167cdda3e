/*
 * Holds currency state in the store. Coin and premium balances are read and written straight
 * through with no cache. The double-coins flag and the two per-mission coin counters are cached in
 * fields. Free-coin rewards are one-way flags keyed by reward type, and ClearMissionData resets
 * only the two mission counters by writing zeros.
 */
using UnityEngine;

namespace Services.PermanentData
{
	public class CurrencyData 
	{
		internal const string PLAYER_COINS_VALUE = "PlayerCoinsValue";
		const string DOUBLE_COINS = "DoubleCoins";
		internal const string PLAYER_PREMIUM_CURRENCY = "PlayerPremiumCurrency";
		const string PLAYER_COINS_IN_MISSION = "PlayerCoinsInMission";
		const string PLAYER_COINS_SPENT_IN_MISSION = "PlayerCoinsSpentInMission";
		const string FREEE_COINS_REWARDED = "FreeCoinsRewarded";
		
		private bool _doubleCoins;
		private int _playerCoinsInMission;
		private int _playerCoinsSpentInMission;
		
		/// <summary>
		/// Starts true so the first read loads the flag from the store; every assignment sets it
		/// true again.
		/// </summary>
		bool doubleCoinsDirty = true;
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}

		public int playerCoins 
		{
			get
			{
				return storeDataService.GetInt(PLAYER_COINS_VALUE);
			}
			set
			{
				storeDataService.SetInt(PLAYER_COINS_VALUE, value);
			}
		}
		
		public bool doubleCoins 
		{
			get
			{
				// Once the cache holds true, it is returned with no store read. While it is false,
				// the store is read only if the dirty flag is set. Example: assigning false writes
				// 0 and sets dirty, so the next read re-reads that 0 and clears dirty.
				if(!_doubleCoins && doubleCoinsDirty)
				{
					_doubleCoins = storeDataService.GetInt(DOUBLE_COINS) != 0;
					doubleCoinsDirty = false;
				}
				return _doubleCoins;
			}
			set
			{
				// Stored as 1 for true and 0 for false; any non-zero stored value reads back as
				// true.
				int val = (value ? 1 : 0);
				storeDataService.SetInt(DOUBLE_COINS, val);
				_doubleCoins = value;
				doubleCoinsDirty = true;
			}
		}
		
		public int playerPremiumCurrency 
		{
			get
			{
				return storeDataService.GetInt(PLAYER_PREMIUM_CURRENCY);
			}
			set
			{
				storeDataService.SetInt(PLAYER_PREMIUM_CURRENCY, value);
			}
		}
        
        public int playerCoinsInMission 
        {
            get
            {
                // A zero field means reload, so a zero mission counter is read from the store on
                // each access.
                if(_playerCoinsInMission == 0)
                {
                    _playerCoinsInMission = storeDataService.GetInt(PLAYER_COINS_IN_MISSION);
                }
                return _playerCoinsInMission;
            }
            set
            {
                storeDataService.SetInt(PLAYER_COINS_IN_MISSION, value);
                _playerCoinsInMission = value;
            }
        }
        
        public int playerCoinsSpentInMission 
        {
            get
            {
                if(_playerCoinsSpentInMission == 0)
                {
                    _playerCoinsSpentInMission = storeDataService.GetInt(PLAYER_COINS_SPENT_IN_MISSION);
                }
                return _playerCoinsSpentInMission;
            }
            set
            {
                storeDataService.SetInt(PLAYER_COINS_SPENT_IN_MISSION, value);
                _playerCoinsSpentInMission = value;
            }
        }

		public void ClearMissionData()
		{
			playerCoinsInMission = 0;
            playerCoinsSpentInMission = 0;
		}

		public bool GetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			// The key is the prefix followed by the type's name. SetFreeCoinsRewarded only ever
			// writes 1, so nothing here turns the flag back off.
			bool val = (storeDataService.GetInt(FREEE_COINS_REWARDED + type.ToString()) != 0);
			return val;
		}

		public void SetFreeCoinsRewarded(FreeCoinsTypes type)
		{
			storeDataService.SetInt(FREEE_COINS_REWARDED + type.ToString(), 1);
		}	
	}
}
