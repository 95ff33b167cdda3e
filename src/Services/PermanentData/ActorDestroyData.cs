/*
 * Counts destroyed actors per type, with a lifetime tally and a per-mission tally. Each tally is
 * cached in a dictionary and written to the store on every change. A type's entry is filled from
 * the store the first time it is read or incremented, so the store service must be assigned before
 * any method runs. Every increment raises both tallies, and only ClearMissionData resets the
 * mission tally.
 */
using System;
using System.Collections.Generic;

namespace Services.PermanentData
{	
	public class ActorDestroyData	
	{
        /// <summary>
        /// Lifetime counts, stored under the type's name; a missing key means the count has not
        /// been loaded from the store yet.
        /// </summary>
        Dictionary<ActorType, int> actorTypeDestroyedCount;
        /// <summary>
        /// Mission counts, stored under the type's name plus "_Mission"; a missing key again means
        /// the count is not loaded.
        /// </summary>
        Dictionary<ActorType, int> actorTypeDestroyedInMissionCount;
				
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}
		
		public ActorDestroyData()
		{
			actorTypeDestroyedCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.dataInstance);
            actorTypeDestroyedInMissionCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.dataMissionInstance);
		}	
        
		public void EnumerateActorDestroyedCount(ActorType actorType)
		{
			string actorName = actorType.ToString();

			if(actorTypeDestroyedCount.ContainsKey(actorType) == false)
			{
				actorTypeDestroyedCount[actorType] = storeDataService.GetInt(actorName);
			}
			
			// Example: stored value 4 and nothing cached, so the cache loads 4, the pre-increment
			// makes it 5, and 5 is written back to the store.
			int newNum = ++actorTypeDestroyedCount[actorType];
			storeDataService.SetInt(actorName, newNum);
            
            EnumerateActorDestroyedInMissionCount(actorType);
		}
		
		public int GetActorTypeDestroyedCount(ActorType actorType)
		{
			if(actorTypeDestroyedCount.ContainsKey(actorType))
			{
		    	return actorTypeDestroyedCount[actorType];
			}

			int storedCount = storeDataService.GetInt(actorType.ToString());
			actorTypeDestroyedCount[actorType] = storedCount;
			return storedCount;
		}
        
        void EnumerateActorDestroyedInMissionCount(ActorType actorType)
        {
            string actorName = actorType.ToString() + "_Mission";

            if (actorTypeDestroyedInMissionCount.ContainsKey(actorType) == false)
            {
                actorTypeDestroyedInMissionCount[actorType] = storeDataService.GetInt(actorName);
            }
			
			int newNum = ++actorTypeDestroyedInMissionCount[actorType];
			storeDataService.SetInt(actorName, newNum);
        }
        
		public int GetActorTypeDestroyedInMissionCount(ActorType actorType)
		{
			if(actorTypeDestroyedInMissionCount.ContainsKey(actorType))
			{
		    	return actorTypeDestroyedInMissionCount[actorType];
			}

            string actorName = actorType.ToString() + "_Mission";
			int storedCount = storeDataService.GetInt(actorName);
			actorTypeDestroyedInMissionCount[actorType] = storedCount;
			return storedCount;
		}
        
		public void ClearMissionData()
		{
            // Zeroes the mission key of every enum value, not only the cached ones. Clearing the
            // cache afterwards makes later reads reload those zeros.
            foreach (ActorType actorType in Enum.GetValues(typeof(ActorType)))
            {
                string actorName = actorType.ToString() + "_Mission";
                storeDataService.SetInt(actorName, 0);
            }
			
			actorTypeDestroyedInMissionCount.Clear();
		}
     }
}
