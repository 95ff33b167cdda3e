/*
 * Runs when a full mission set is done. It records the finished set and its reward for the
 * level-up screen, wipes per-session data across actor, combo, coin, score and power-up models
 * along with stored mission data, then broadcasts MISSION_DATA_SET at the end of the frame. That
 * broadcast is the same one SetMissionDataCommand sends after loading mission data.
 */
using Command;
using IoC;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MissionCompleteCommand : ICommand {
	
	[Inject]
	public MissionModel missionModel { private get; set; }
	
	[Inject]
	public ActorModel actorModel { private get; set; }
	
	[Inject]
	public ComboModel comboModel { private get; set; }
	
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	
	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public void Execute () {
		AddCompletedMissionSet();
		ClearData();
		Coroutiner.StartCoroutine(MissionCompleteUpdateData());
	}
	
	void AddCompletedMissionSet () {
		// MissionGoalCompleteCommand advances missionSetPosition before broadcasting completion,
		// so the finished set is one back; a position of 3 means set index 2.
		var position = missionModel.missionSetPosition - 1;
		
		List<MissionGoals> missionGoals = MissionData.GetMissionGoals ();
		// Needs MissionData to have been set; the index must lie inside that list.
		var currentMissionGoals = missionGoals[position];
		
		var completedMissionSet = new MissionSetComplete();
		completedMissionSet.missionSetPosition = position;
		completedMissionSet.reward = currentMissionGoals.missionReward;
		completedMissionSet.rewardValue = missionModel.GetRewardValue(currentMissionGoals.missionReward);
		
		missionModel.AddCompletedMissionSet(completedMissionSet);
	}
	
	/// <summary>
	/// Clears all the session progress counters that the mission-goal check commands read.
	/// </summary>
	void ClearData () {
		actorModel.ClearSessionData();
		comboModel.ClearSessionData();
		coinsModel.ClearSessionData();
		scoreModel.ClearSessionData();
		powerUpModel.ClearSessionData();
		permanentDataService.ClearMissionData();
	}
	
	IEnumerator MissionCompleteUpdateData () {
		// The broadcast waits until the end of the frame, after the clearing above.
		yield return new WaitForEndOfFrame();
		Messenger.Broadcast("MISSION_DATA_SET");
	}
}
