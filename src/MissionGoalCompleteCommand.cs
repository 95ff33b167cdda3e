/*
 * Marks one mission goal complete the first time it is reported. At the end of the frame it logs
 * the event, and if goals 0, 1 and 2 are all complete it advances the mission set, resets the
 * three flags and broadcasts MISSION_COMPLETE.
 */
using Command;
using IoC;
using System.Collections;
using UnityEngine;

public class MissionGoalCompleteCommand : ICommand {
	
	[Inject]
	public MissionModel model { private get; set; }
	
	[Inject]
	public ScoreModel scoreModel { private get; set; }
	
	[Inject]
	public IAnalytics analytics { private get; set; }
	
	public int goal { private get; set; }
	
	public void Execute () {	
		// The goal-check commands may report the same goal repeatedly, so only the first report
		// sets the flag and starts the coroutine.
		if(!model.GetMissionGoalComplete(goal)) {
			model.SetMissionGoalComplete(goal, true);
			Coroutiner.StartCoroutine(WaitUntilEndOfFrame());
		}
	}
	
	IEnumerator WaitUntilEndOfFrame () {
		yield return new WaitForEndOfFrame();
		
		analytics.LogEventWihParams("MISSION_GOAL_COMPLETE", goal.ToString());
			
		if(model.GetMissionGoalComplete(0) && model.GetMissionGoalComplete(1) &&
			model.GetMissionGoalComplete(2)) 
		{
			// Advanced before MISSION_COMPLETE is sent, so MissionCompleteCommand reads the
			// finished set at position minus one.
			model.missionSetPosition++;
			
			model.SetMissionGoalComplete(0, false);
			model.SetMissionGoalComplete(1, false);
			model.SetMissionGoalComplete(2, false);
			
			Messenger.Broadcast("MISSION_COMPLETE");
			
			// Logs the position after it has been advanced.
			analytics.LogEventWihParams("MISSION_SET_COMPLETE", model.missionSetPosition.ToString());
		}
	}
}
