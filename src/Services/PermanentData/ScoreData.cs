/*
 * Keeps the best score, the lifetime score total and the current mission's score, each cached in a
 * field that is reloaded from the store while it is zero. The best and lifetime setters persist
 * only values above the cached field. The mission setter persists every value, which lets
 * ClearMissionData write zero.
 */
using UnityEngine;

namespace Services.PermanentData
{
	public class ScoreData 
	{
		const string BEST_SCORE = "BEST_SCORE";
		const string TOTAL_EVER_SCORED = "TOTAL_EVER_SCORED";
        const string TOTAL_EVER_SCORED_IN_MISSION = "TOTAL_EVER_SCORED_IN_MISSION";

		private int _bestScore;
		private int _totalEverScored;
		private int _totalEverScoredInMission;
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}

		public int bestScore 
		{
			get
			{
				if(_bestScore == 0)
				{
					_bestScore = storeDataService.GetInt(BEST_SCORE);
				}
				return _bestScore;
			}
			set
			{
				// Compared with the field, not the getter, so before any read the field is 0 and
				// any positive value is stored. Example: saved 500, no read yet, assign 300, and
				// the store becomes 300.
				if(value > _bestScore)
				{
					storeDataService.SetInt(BEST_SCORE, value);
				}
				_bestScore = value;
			}
		}
		
		public int totalEverScored 
		{
			get
			{
				if(_totalEverScored == 0)
				{
					_totalEverScored = storeDataService.GetInt(TOTAL_EVER_SCORED);
				}
				return _totalEverScored;
			}
			set
			{
                if (value > _totalEverScored)
                {
                    storeDataService.SetInt(TOTAL_EVER_SCORED, value);
                }
				_totalEverScored = value;
			}
		}
		
		public int totalEverScoredInMission 
		{
			get
			{
				if(_totalEverScoredInMission == 0)
				{
					_totalEverScoredInMission = storeDataService.GetInt(TOTAL_EVER_SCORED_IN_MISSION);
				}
				return _totalEverScoredInMission;
			}
			set
			{
				storeDataService.SetInt(TOTAL_EVER_SCORED_IN_MISSION, value);
				_totalEverScoredInMission = value;
			}
		}
		
		public void ClearMissionData()
		{
		    totalEverScoredInMission = 0;
		}
	}
}
