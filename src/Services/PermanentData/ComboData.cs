/*
 * Tracks a lifetime count and a per-mission count of maximum combos, each cached in a field that
 * is reloaded from the store while it is zero. The lifetime setter persists only values greater
 * than the cached field. The mission setter persists every value, which lets ClearMissionData
 * write zero.
 */
using UnityEngine;

namespace Services.PermanentData
{
	public class ComboData
	{
		const string TOTAL_AMOUNT_OF_MAX_COMBOS = "TOTAL_AMOUNT_OF_MAX_COMBOS";
		const string TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION = "TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION";

		int _totalAmountOfMaxCombos;
		int _totalAmountOfMaxCombosInMission; 
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}

		public int totalAmountOfMaxCombos 
		{
			get
			{
				if(_totalAmountOfMaxCombos == 0)
				{
					_totalAmountOfMaxCombos = storeDataService.GetInt(TOTAL_AMOUNT_OF_MAX_COMBOS);
				}
				return _totalAmountOfMaxCombos;
			}
			set
			{
                // Compared against the field rather than the getter, so before the first read the
                // field is 0 and any positive value is written.
                if (value > _totalAmountOfMaxCombos)
                {
                    storeDataService.SetInt(TOTAL_AMOUNT_OF_MAX_COMBOS, value);
                }
				_totalAmountOfMaxCombos = value;
			}
		}

		public int totalAmountOfMaxCombosInMission 
		{
			get
			{
				if(_totalAmountOfMaxCombosInMission == 0)
				{
					_totalAmountOfMaxCombosInMission = storeDataService.GetInt(TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION);
				}
				return _totalAmountOfMaxCombosInMission;
			}
			set
			{
				storeDataService.SetInt(TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION, value);
				_totalAmountOfMaxCombosInMission = value;
			}
		}
		
		public void ClearMissionData()
		{
		    totalAmountOfMaxCombosInMission = 0;
		}
	}
}
