/*
 * Stores the player's mission-set position and a completed flag per goal number; the position also
 * yields a score multiplier one above it. The position is reloaded while its field is zero and
 * persisted only when raised above the field. Goal flags are cached in a dictionary that is filled
 * on first read or write.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Services.PermanentData
{	
	public class MissionPositionData	
	{
		const string MISSION_SET_POSITION = "MissionSetPosition";
		const string MISSION_GOAL_COMPLETE = "MissionGoalComplete";

		int _missionSetPosition;
		
		Dictionary<int, bool> missionGoalComplete = new Dictionary<int, bool>();
			
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}
		
		public int GetScoreMisisonMultiplier()
		{
			// Example: position 0 gives a multiplier of 1, and position 2 gives 3.
			return missionSetPosition + 1;
		}
		 
		public int missionSetPosition 
		{
			get
			{
				if(_missionSetPosition == 0)
				{
					_missionSetPosition = storeDataService.GetInt(MISSION_SET_POSITION);
				}
			    return _missionSetPosition;
			}
			set
			{
				if (value > _missionSetPosition) 
				{
					storeDataService.SetInt(MISSION_SET_POSITION, value);
				}
                _missionSetPosition = value;
			}
		}

		public bool GetMissionGoalComplete(int goal)
		{
			if(missionGoalComplete.ContainsKey(goal))
			{
				return missionGoalComplete[goal];
			}
			
			// Goal 3 maps to the key "MissionGoalComplete3"; any non-zero stored value means
			// complete.
			missionGoalComplete[goal] = storeDataService.GetInt(MISSION_GOAL_COMPLETE + goal) != 0;
			return missionGoalComplete[goal];
		}
		
		public void SetMissionGoalComplete(int goal, bool complete)
		{
			storeDataService.SetInt(MISSION_GOAL_COMPLETE + goal, complete ? 1 : 0);
			missionGoalComplete[goal] = complete;
		}
	}
}
