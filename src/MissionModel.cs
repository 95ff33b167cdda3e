/*
 * Tracks mission progress and builds mission text. The set position, the goal completion flags and
 * the skip cost derived from the position go through the permanent data service, while per-goal
 * scores and completed mission sets are kept in memory. GetCurrentMissionGoal picks one of three
 * goals from the set at the current position, and GetTextForMisison turns a goal into a localized
 * sentence, calling PowerUpTypeMission for the power-up label.
 */
using System.Collections.Generic;

public class MissionModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	private int _skipGoalCost = 1500;
	/// <summary>
	/// Cost grows by 100 per set position: at position 3 it is 1500 + 300 = 1800.
	/// </summary>
	public int skipGoalCost { get { return _skipGoalCost + 100 * missionSetPosition; } }
	
	public MissionDataChange missionDataChange;
	
	/// <summary>
	/// Scores keyed by goal index, held only on this instance and not passed to the permanent data
	/// service.
	/// </summary>
	private Dictionary<int, int> currentMissionData = new Dictionary<int, int>();
	
	private List<MissionSetComplete> completedMissionSets = new List<MissionSetComplete>();
	
	public int missionSetPosition
	{
		get{ return permanentDataService.missionSetPosition; }
		set{ permanentDataService.missionSetPosition = value; }
	}
	
    public bool GetMissionGoalComplete(int goal)
    {
        return permanentDataService.GetMissionGoalComplete(goal);
    }
    
    public void SetMissionGoalComplete(int goal, bool complete)
    {
        permanentDataService.SetMissionGoalComplete(goal, complete);
    }
	
	/// <summary>
	/// Overwrites any earlier score for the same goal.
	/// </summary>
	public void SetCurrentMissionData(int goal, int score)
	{
		currentMissionData[goal] = score;
	}
	
	public int GetCurrentMissionData(int goal)
	{
		// Uses the indexer, so a goal never passed to SetCurrentMissionData throws
		// KeyNotFoundException rather than returning 0.
		return currentMissionData[goal];
	}
	
	public MissionGoal GetCurrentMissionGoal(int goal)
	{		
		// A position at or past the end of the mission goal list returns null, as does any goal
		// index other than 0, 1 or 2.
		if(missionSetPosition < MissionData.GetMissionGoals().Count)
		{
			MissionGoals missionGoals = MissionData.GetMissionGoals()[missionSetPosition];
			
			switch(goal)
			{
				case 0:
					return missionGoals.firstGoal;
				case 1:
					return missionGoals.secondGoal;
				case 2:
					return missionGoals.thridGoal;
			}
		}
		
		return null;
	}
	
	public void AddCompletedMissionSet(MissionSetComplete mission)
	{
		completedMissionSets.Add(mission);
	}
	/// <summary>
	/// Remove takes out the first equal entry and does nothing if the mission is absent.
	/// </summary>
	public void RemoveCompletedMissionSet(MissionSetComplete mission)
	{
		completedMissionSets.Remove(mission);
	}
	
	/// <summary>
	/// Returns the internal list itself, so changes made by the caller affect this model.
	/// </summary>
	public List<MissionSetComplete> GetCompletedMissions()
	{
		return completedMissionSets;
	}
	
	public int GetRewardValue(MissionReward reward)
	{
		switch(reward)
		{
			// Only these two rewards have a value; any other reward yields 0.
			case MissionReward.Coins250:
				return 250;
			case MissionReward.Ruby1:
				return 1;
		}
		
		return 0;
	}
	
	public string GetTextForMisison(MissionGoal missionGoal)
	{
		// Every template is fetched before the switch, whichever one the goal needs. Each is used
		// as a format string: {0} receives the amount and, for actor and power-up goals, {1}
		// receives the actor name or power-up label.
		string goalsScreenAreas = Localization.instance.Get("goalsScreenAreas");
		string goalsScreenAreasSession = Localization.instance.Get("goalsScreenAreasSession");
		string goalsActorType = Localization.instance.Get("goalsActorType");
		string goalsActorTypeSession = Localization.instance.Get("goalsActorTypeSession");
		string goalsScreenMaxCombo = Localization.instance.Get("goalsScreenMaxCombo");
		string goalsScreenMaxComboSession = Localization.instance.Get("goalsScreenMaxComboSession");
		string goalsScreenCoins = Localization.instance.Get("goalsScreenCoins");
		string goalsScreenCoinsSession = Localization.instance.Get("goalsScreenCoinsSession");
		string goalsScreenPoints = Localization.instance.Get("goalsScreenPoints");
		string goalsScreenPointsSession = Localization.instance.Get("goalsScreenPointsSession");
		string goalsScreenPowerUps = Localization.instance.Get("goalsScreenPowerUps");
		string goalsScreenPowerUpsSession = Localization.instance.Get("goalsScreenPowerUpsSession");
		string goalsScreenSpendCoins = Localization.instance.Get("goalsScreenSpendCoins");
		string goalsScreenMysteryBoxes = Localization.instance.Get("goalsScreenMysteryBoxes");
		
		// A null goal, or a goal type not listed below, gives an empty string.
		if(missionGoal != null)
		{
			switch(missionGoal.goal)
			{
				case MissionTypes.ClearAreas:
					return string.Format(goalsScreenAreas, missionGoal.amount.ToString());
				case MissionTypes.ClearAreasInSession:
					return string.Format(goalsScreenAreasSession, missionGoal.amount.ToString());
				case MissionTypes.ActorType:
					// Example: an ActorType goal with amount 5 puts "5" in {0} and the name from
					// ActorNameUtil in {1}.
					return string.Format(goalsActorType, missionGoal.amount.ToString(), ActorNameUtil.GetActorName(missionGoal.actorType));
				case MissionTypes.ActorTypeInSession:
					return string.Format(goalsActorTypeSession, missionGoal.amount.ToString(), ActorNameUtil.GetActorName(missionGoal.actorType));
				case MissionTypes.MaxCombo:
					return string.Format(goalsScreenMaxCombo, missionGoal.amount.ToString());
				case MissionTypes.MaxComboInSession:
					return string.Format(goalsScreenMaxComboSession, missionGoal.amount.ToString());
				case MissionTypes.CollectCoins:
					return string.Format(goalsScreenCoins, missionGoal.amount.ToString());
				case MissionTypes.CollectCoinsInSession:
					return string.Format(goalsScreenCoinsSession, missionGoal.amount.ToString());
				case MissionTypes.Score:
					return string.Format(goalsScreenPoints, missionGoal.amount.ToString());
				case MissionTypes.ScoreInSession:
					return string.Format(goalsScreenPointsSession, missionGoal.amount.ToString());
				case MissionTypes.PowerUp:
					return string.Format(goalsScreenPowerUps, missionGoal.amount.ToString(), PowerUpTypeMission(missionGoal));
				case MissionTypes.PowerUpInSession:
					return string.Format(goalsScreenPowerUpsSession, missionGoal.amount.ToString(), PowerUpTypeMission(missionGoal));
				case MissionTypes.SpendCoins:
					return string.Format(goalsScreenSpendCoins, missionGoal.amount.ToString());
				case MissionTypes.MysteryBoxPurchased:
					return string.Format(goalsScreenMysteryBoxes, missionGoal.amount.ToString());
			}
		}
		
		return string.Empty;
	}
	
	private string PowerUpTypeMission(MissionGoal missionGoal)
	{
		// All eight labels are looked up on each call, even though only one is returned.
		string goalsScreenOneHit = Localization.instance.Get("goalsScreenOneHit");
		string goalsScreenCutlass = Localization.instance.Get("goalsScreenCutlass");
		string goalsScreenMysteryBox = Localization.instance.Get("goalsScreenMysteryBox");
		string goalsScreenCoinMagnet = Localization.instance.Get("goalsScreenCoinMagnet");
		string goalsScreenMultiplierX2 = Localization.instance.Get("goalsScreenMultiplierX2");
		string goalsScreenHammer = Localization.instance.Get("goalsScreenHammer");
		string goalsScreenBombProjectile = Localization.instance.Get("goalsScreenBombProjectile");
		string goalsScreenCoinArea = Localization.instance.Get("goalsScreenCoinArea");
		
		// Any returns an empty label, so the power-up template gets an empty second argument;
		// unlisted types also return empty.
		switch(missionGoal.powerUpType)
		{
			case InGamePowerUpType.Any:
				return string.Empty;
			case InGamePowerUpType.EnemiesDieOnOneHit:
				return goalsScreenOneHit;
			case InGamePowerUpType.Cutlass:
				return goalsScreenCutlass;
			case InGamePowerUpType.MysteryBox:
				return goalsScreenMysteryBox;
			case InGamePowerUpType.CoinMagnet:
				return goalsScreenCoinMagnet;
			case InGamePowerUpType.Mulitplier:
				return goalsScreenMultiplierX2;
			case InGamePowerUpType.DestroyBombAndShield:
				return goalsScreenHammer;
			case InGamePowerUpType.PlayerProjectileBomb:
				return goalsScreenBombProjectile;
			case InGamePowerUpType.CoinAreas:
				return goalsScreenCoinArea;
		}
		
		return string.Empty;
	}
}
