/*
 * Keeps three area-completion counters backed by the store, each cached in a field that is
 * reloaded from the store whenever it holds zero. The two lifetime counters only persist upward:
 * the field takes any assigned value, but the store is written only when the value exceeds the
 * field. The mission counter persists every assignment, and ClearMissionData uses that to write
 * zero.
 */
using UnityEngine;

namespace Services.PermanentData
{
	public class AreaData
	{
		const string TOTAL_AMOUNT_OF_AREAS_COMPLETE = "TotalAmountOfAreasComplete";
		const string HIGHEST_AMOUNT_OF_AREAS_COMPLETE = "HighestAmountOfAreasComplete";
        const string TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION = "TotalAmountOfAreasCompleteInMission";

		int _totalAmountOfAreasComplete;
		int _highestAmountOfAreasComplete;
		int _totalAmountOfAreasCompleteInMission;
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}

		public int totalAmountOfAreasComplete 
		{
			get
			{
				// A zero field triggers a store read, so a true count of zero is read from the
				// store on every access.
				if(_totalAmountOfAreasComplete == 0)
				{
					_totalAmountOfAreasComplete = storeDataService.GetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE);
				}
				return _totalAmountOfAreasComplete;
			}
			set
			{
                // The new value is compared with the field, not the store. Example: field 7,
                // assign 5, and the store keeps 7 while the field becomes 5. Then assign 6: 6 > 5,
                // so the store becomes 6.
                if (value > _totalAmountOfAreasComplete)
                {
                    storeDataService.SetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE, value);
                }
				_totalAmountOfAreasComplete = value;
			}
		}
		
		public int highestAmountOfAreasComplete 
		{
			get
			{
				if(_highestAmountOfAreasComplete == 0)
				{
					_highestAmountOfAreasComplete = storeDataService.GetInt(HIGHEST_AMOUNT_OF_AREAS_COMPLETE);
				}
				return _highestAmountOfAreasComplete;
			}
			set
			{
				if (value > _highestAmountOfAreasComplete) 
				{
					storeDataService.SetInt(HIGHEST_AMOUNT_OF_AREAS_COMPLETE, value);
				}
                _highestAmountOfAreasComplete = value;
			}
		}
		
		public int totalAmountOfAreasCompleteInMission 
		{
			get
			{
				if(_totalAmountOfAreasCompleteInMission == 0)
				{
					_totalAmountOfAreasCompleteInMission = storeDataService.GetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION);
				}
				return _totalAmountOfAreasCompleteInMission;
			}
			set
			{
				storeDataService.SetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION, value);
				_totalAmountOfAreasCompleteInMission = value;
			}
		}
		
		public void ClearMissionData()
		{
		    totalAmountOfAreasCompleteInMission = 0;
		}
	}
}
