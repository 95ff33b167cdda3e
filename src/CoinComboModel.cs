/*
 * Holds CoinToCreate entries that callers add, read back as the live list, and remove one at a
 * time by reference.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinComboModel {

	private List<CoinToCreate> coinsToCreate = new List<CoinToCreate>();

	public void AddCoinToCreate(CoinToCreate coinToCreate){
		coinsToCreate.Add(coinToCreate);
	}
	
	public List<CoinToCreate> GetCoinsToCreate(){
		return coinsToCreate;
	}
	
	public void RemoveCoinToCreate(CoinToCreate coinToCreate){
		coinsToCreate.Remove(coinToCreate);
	}
}
