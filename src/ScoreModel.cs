/*
 * Adds points to the run score, the session score and two persisted totals, using a multiplier
 * built from a mission booster, a session booster and a character boost. It keeps the persisted
 * best score current and broadcasts SCORE_UPDATE, plus BEST_SCORE_UPDATE on a new best.
 */
using UnityEngine;

public class ScoreModel {
	
	private const int DEFAULT_SCORE = 10;
	
	private int _score;
	private int _scoreInSession;
	private int scoreBooster;
	private int _characterBoost;
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }
	
	[IoC.Inject]
	public PowerUpModel powerUpModel{ private get; set; }
	
	// GETTERS
	public int score
	{
		get{ return _score; }
		private set{ _score = value; }
	}
	
	public int bestScore
	{
		get{ return permanentDataService.bestScore; }
		private set{ permanentDataService.bestScore = value; }
	}
	
	public int scoreInSession
	{
		get{ return _scoreInSession; }
		private set{ _scoreInSession = value; }
	}
	
	public int totalEverScored
	{
		get{ return permanentDataService.totalEverScored; }
		private set{ permanentDataService.totalEverScored = value; }
	}
	
	public int totalEverScoredInMission
	{
		get{ return permanentDataService.totalEverScoredInMission; }
		private set{ permanentDataService.totalEverScoredInMission = value; }
	}
	
	public void SetScoreBoosterForSession(){
		scoreBooster = 6;
	}
	
	public int GetScoreBoosterForSession(){
		return scoreBooster;
	}
	
	// SETTERS
	public int characterBoost{
		set{_characterBoost = value;}
	}
	
	/// <summary>
	/// Sums the three boosts, then doubles the sum when the power-up multiplier casts to 0. For
	/// example, a mission value of 1, a booster of 6 and a boost of 0 give 7, or 14 when doubled.
	/// </summary>
	public int GetScoreMultiplier(){
		int score;
		int powerUpMultiplier = permanentDataService.GetScoreMisisonMultiplier();	// This is the permanent booster that is enabled in missions
		score = powerUpMultiplier + scoreBooster + _characterBoost;	
		score = (int)powerUpModel.multiplier == 0 ?  score * 2 : score;
		return score;
	}
	
	// Functions
	public int GetScoreEnumeratorValue(int amount, bool multiplier = true){
		if(multiplier){
			return amount * GetScoreMultiplier();
		}
		return amount;
	}
	
	/// <summary>
	/// Each of the four additions computes the same value again. With the default 10 points and a
	/// multiplier of 7, every counter grows by 70.
	/// </summary>
	public void AddScore(int amount = DEFAULT_SCORE, bool multiplier = true){

		score += GetScoreEnumeratorValue(amount, multiplier);
		scoreInSession += GetScoreEnumeratorValue(amount, multiplier);
		totalEverScored += GetScoreEnumeratorValue(amount, multiplier);
		totalEverScoredInMission += GetScoreEnumeratorValue(amount, multiplier);
		
		// Check for a new Best Score
		if(score > bestScore)
		{
			bestScore = score;
			Messenger.Broadcast<int>("BEST_SCORE_UPDATE", bestScore);
		}
		
		Messenger.Broadcast<int>("SCORE_UPDATE", score);
	}
	
	/// <summary>
	/// Takes the run's score back out of both persisted totals; the best score is left as it was.
	/// </summary>
	public void ResetScore(){
		totalEverScored -= score;
		totalEverScoredInMission -= score;
		
		score = 0;
		scoreInSession = 0;
		Messenger.Broadcast<int>("SCORE_UPDATE", score);
	}
	
	public void ClearSessionData()
	{
		scoreInSession = 0;
	}
}
