/*
 * Holds the running combo count against a fixed maximum and counts how often that maximum is hit,
 * both persistently and for the game session.
 */
using UnityEngine;

public class ComboModel {
	
	private int combo;
	private int maxCombo = 6;
	public bool canCombo = true;
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }
	
	// Functions
	public int GetMaxCombo(){
		return maxCombo;
	}
	
	public bool MaxComboReached(){
		return combo >= maxCombo ? true : false;
	}
	
	public int GetComboAmount(){
		return combo;
	}
	
	/// <summary>
	/// Max-combo totals rise only when the amount equals the maximum exactly. Setting 7 therefore
	/// counts nothing, while setting 6 twice counts twice.
	/// </summary>
	public void SetCombo(int amount){
		combo = amount;
		
		if(combo == maxCombo){
			totalAmountOfMaxCombos ++;
			totalAmountOfMaxCombosInMission ++;
			totalAmountOfMaxCombosInGameSession ++;
		}
	}
	
	public void ResetCombo(){
		combo = 0;
		canCombo = true;
	}
	
	/// <summary>
	/// Scores 10 per combo step from 2 to 6, so 4 gives 40; 0, 1 and anything above 6 give 0.
	/// </summary>
	public int GetComboScore(int comboAmount){
		
		switch(comboAmount){
		case 2:
			return 20;
		case 3:
			return 30;
		case 4:
			return 40;
		case 5:
			return 50;
		case 6:
			return 60;
		default:
			return 0;
		}
	}
	
	public int totalAmountOfMaxCombos
	{
		get{
			return permanentDataService.totalAmountOfMaxCombos;
		}
		private set{
			permanentDataService.totalAmountOfMaxCombos = value;
		}
	}
	
	public int totalAmountOfMaxCombosInMission
	{
		get{
			return permanentDataService.totalAmountOfMaxCombosInMission;
		}
		private set{
			permanentDataService.totalAmountOfMaxCombosInMission = value;
		}
	}
	
	public int totalAmountOfMaxCombosInGameSession;
	
	public void ClearSessionData()
	{
		totalAmountOfMaxCombosInGameSession = 0;
	}
}
