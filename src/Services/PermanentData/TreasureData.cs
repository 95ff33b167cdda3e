/*
 * Records which mystery-box treasures the player has collected, using a stored 1 under a key made
 * from a prefix plus the treasure name, with an in-memory map of collections made through this
 * object.
 */
using System.Collections.Generic;

namespace Services.PermanentData
{
	public class TreasureData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}
		
		private const string ULTIMATE_MYSTERY_BOX_TREASURE = "UltimateMysteryBoxTreasure";

		private Dictionary<UltimateMysteryBoxTreasure, int> treasureDic;

		public TreasureData()
		{
			// The map uses a custom comparer for the enum keys.
			treasureDic = new Dictionary<UltimateMysteryBoxTreasure, int>(UltimateMysteryBoxTreasureEnumComparer.Instance);
		}

		/// <summary>
		/// Checks the map first and otherwise reads the store. Store reads are not added to the
		/// map, so an uncollected treasure reads the store on every call.
		/// </summary>
		public bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure)
		{
			if(treasureDic.ContainsKey(treasure))
			{
				return treasureDic[treasure] == 1;
			}
			else
			{
				return storeDataService.GetInt(ULTIMATE_MYSTERY_BOX_TREASURE + treasure.ToString()) == 1;
			}
		}
		
		public void SetTreasureCollected(UltimateMysteryBoxTreasure treasure)
		{
			storeDataService.SetInt(ULTIMATE_MYSTERY_BOX_TREASURE + treasure.ToString(), 1);
			treasureDic[treasure] = 1;
		}
	}
}
