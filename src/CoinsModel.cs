/*
 * Tracks coins at three scopes: persistent totals kept through the permanent data service, session
 * and mission-session counters held here, and per-area lists of coin GameObjects. Earning and
 * spending update their counters together and broadcast COINS_UPDATE with the persistent balance.
 * ResetCoins backs the current session out of the persistent totals. The persisted double-coins
 * flag doubles each later increase.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinsModel {
	
	
	private int _sessionCoins;
	private int _missionSessionCoins;
	public int coinsCollectedInCoinArea;
	public CoinToCreate endAreaCoinToCreate;
	/// <summary>
	/// Cleared on the first read of doubleCoins, so the advert check runs once per instance and
	/// later reads skip it.
	/// </summary>
	private bool doubCoinsDirty = true;
	private Dictionary<GameObject, List<GameObject>> coinObjects = new Dictionary<GameObject, List<GameObject>>();
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }
	
	public int playerCoins
	{
		get{
			return permanentDataService.playerCoins;
		}
		private set{
			permanentDataService.playerCoins = value;
		}
	}
	
	public int playerCoinsInMission
	{
		get{
			return permanentDataService.playerCoinsInMission;
		}
		private set{
			permanentDataService.playerCoinsInMission = value;
		}
	}
	
	public int playerCoinsSpentInMission
	{
		get{
			return permanentDataService.playerCoinsSpentInMission;
		}
		private set{
			permanentDataService.playerCoinsSpentInMission = value;
		}
	}
	
	public int sessionCoins
	{
		get{
			return _sessionCoins;
		}
		set{
			_sessionCoins = value;
		}
	}
	
	public int missionSessionCoins
	{
		get{
			return _missionSessionCoins;
		}
		set{
			_missionSessionCoins = value;
		}
	}
	
	public bool doubleCoins
	{
		get{
			if(doubCoinsDirty){
				doubCoinsDirty = false;
				
				// Just a fix to take care of the bug that when you leave the game and come back to it the coins are still doubled, and you get a double coins advert
				if(permanentDataService.doubleCoins && permanentDataService.displayAdverts){
					permanentDataService.displayAdverts = false;
				}
			}
			
			return permanentDataService.doubleCoins;
		}
		// Broadcasts DOUBLE_COINS_UPDATE only when set to true; setting false is silent.
		private set{
			permanentDataService.doubleCoins = value;
			
			if(value == true){
				Messenger.Broadcast("DOUBLE_COINS_UPDATE");
			}
		}
	}
	
	
	// Functions
	public void IncreaseUserCoinAmount(int amount)
	{
		// The doubling applies to all four counters alike; for example, amount 5 with double coins
		// adds 10 to each.
		int coinAmount = doubleCoins ? 2 : 1;
		
		playerCoins += amount * coinAmount;
		sessionCoins += amount * coinAmount;
		
		playerCoinsInMission += amount * coinAmount;
		missionSessionCoins += amount * coinAmount;
		
		Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
	}
	
	/// <summary>
	/// Spending lowers the balance and the session count and adds to the mission spent total. It
	/// leaves playerCoinsInMission and missionSessionCoins unchanged.
	/// </summary>
	public void DecreaseUserCoinAmount(int amount)
	{
		playerCoins -= amount;
		sessionCoins -= amount;
		playerCoinsSpentInMission += amount;
		
		Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
	}
	
	/// <summary>
	/// Uses sessionCoins, already reduced by any spending, as the net for this session. For
	/// example, a balance of 100 with 30 session coins drops to 70 and the session count to 0.
	/// </summary>
	public void ResetCoins(){
		playerCoins -= sessionCoins;
		playerCoinsInMission -= sessionCoins;
		missionSessionCoins -= sessionCoins;
		
		sessionCoins = 0;
		Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
	}
	
	public void DoubleCoins()
	{
		doubleCoins = true;
	}
	
	public void ClearSessionData()
	{
		missionSessionCoins = 0;
	}
	
	public void AddCoinObject(GameObject coin, GameObject area)
	{
		if(!coinObjects.ContainsKey(area)){
			coinObjects[area] = new List<GameObject>();
		}
		
		coinObjects[area].Add(coin);
	}
	
	/// <summary>
	/// Returns the live list, or null for an unknown area; the helpers below return 0, false or
	/// nothing in that case.
	/// </summary>
	public List<GameObject> GetAllCoins(GameObject area)
	{
		if(coinObjects.ContainsKey(area)){
			return coinObjects[area];
		}
		
		return null;
	}
	
	public int CoinObjectCount(GameObject area)
	{
		if(coinObjects.ContainsKey(area)){
			return coinObjects[area].Count;
		}
		
		return 0;
	}
	
	/// <summary>
	/// pos is not range-checked, so an index past the list throws.
	/// </summary>
	public GameObject GetCoinAtPosition(int pos, GameObject area)
	{
		if(coinObjects.ContainsKey(area)){
			return coinObjects[area][pos];
		}
		
		return null;
	}
	
	public bool IsCoin(GameObject coin, GameObject area)
	{
		if(coinObjects.ContainsKey(area)){
			return coinObjects[area].Contains(coin);
		}
		
		return false;
	}
	
	public void RemoveCoinObject(GameObject coin, GameObject area)
	{
		if(coinObjects.ContainsKey(area)){
			coinObjects[area].Remove(coin);
		}
	}
	
	public void ClearCoinObjects(GameObject area)
	{
		if(coinObjects.ContainsKey(area)){
			coinObjects[area].Clear();
		}
	}
}
