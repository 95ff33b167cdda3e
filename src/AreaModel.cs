/*
 * Holds the flags and counters for the current area. Completion totals and the best run go to the
 * permanent data service through private setters, so other code changes them only by assigning
 * areasComplete.
 */
using UnityEngine;

public class AreaModel {
	
		public int killsNeededToEndArea;
		public int areaCurrentKills;
		public int coinsNeededToEndCoinArea = 28;
		public bool siegeArea;
		public bool coinArea;
		public bool introArea;
		public bool warpArea;
		public bool bossArea;
		public bool dailyChallengeArea;
		private int _areasComplete;
		public int totalAreasGoneThroughInSession;
	 	public readonly int moveArea = 11;
		private int _moveCamera = 11;
	
		[IoC.Inject]
		public IPermanentDataService permanentDataService{ private get; set; }
	
		// Functions
		public void LowerAmountedNeededToEndArea(){
			killsNeededToEndArea--;
		}
	
		public int areasComplete{
			get{
				return _areasComplete;
			}
			// Every assignment, whatever the value, adds one to both persistent totals. The best
			// is raised only when the new value is higher; for example, setting 5 with a best of 3
			// stores 5.
			set{
				_areasComplete = value;
				totalAmountOfAreasComplete ++;
				totalAmountOfAreasCompleteInMission ++;
				
				if(_areasComplete > highestAmountOfAreasComplete){
					highestAmountOfAreasComplete = _areasComplete;
				}
			}
		}
		
		public int totalAmountOfAreasComplete
		{
			get{
				return permanentDataService.totalAmountOfAreasComplete;
			}
			private set{
				permanentDataService.totalAmountOfAreasComplete = value;
			}
		}
		
		public int totalAmountOfAreasCompleteInMission
		{
			get{
				return permanentDataService.totalAmountOfAreasCompleteInMission;
			}
			private set{
				permanentDataService.totalAmountOfAreasCompleteInMission = value;
			}
		}
		
		public int highestAmountOfAreasComplete
		{
			get{
				return permanentDataService.highestAmountOfAreasComplete;
			}
			private set{
				permanentDataService.highestAmountOfAreasComplete = value;
			}
		}
	
		public int moveCamera
		{
			get{
				return _moveCamera;
			}
			set{
				_moveCamera = value;
			}
		}
}
