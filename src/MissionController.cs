using IoC;
using Command;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the mission commands once and routes messages to them; typed handlers fill a command's
/// fields before running it.
/// </summary>
public class MissionController: IInitialize 
{
	//commands
	private ICommand setCurrentMissionGoalCommand;
	private ICommand checkMissionGoalProgressCommand;
	private ICommand missionCompleteCommand;
	private CurrentMissionDataCommand currentMissionDataCommand;
	private MissionGoalCompleteCommand missionGoalCompleteCommand;
	private SetMissionDataCommand setMissionDataCommand;
	
	[Inject]
	public ICommandFactory commandFactory{private get;set;}
	
	//dependency injection
	public void OnInject()
	{
		BuildCommands();
	}

	//----------
	private void BuildCommands()
	{
		//Set Current Mission Goal			
		setCurrentMissionGoalCommand = commandFactory.Build<SetCurrentMissionGoalsCommand>();
		Messenger.AddListener("MISSION_DATA_SET",setCurrentMissionGoalCommand.Execute);
		
		//Check Mission Goal Progress
		checkMissionGoalProgressCommand = commandFactory.Build<CheckMissionGoalProgressCommand>();
		// Goal progress is checked after touches, new areas, screen changes, purchases and kills.
		Messenger.AddListener("TOUCH_ENDED",checkMissionGoalProgressCommand.Execute);
		Messenger.AddListener("DRAW_NEW_AREA",checkMissionGoalProgressCommand.Execute);
		Messenger.AddListener("CHANGE_SCREEN",checkMissionGoalProgressCommand.Execute);
		// These messages carry data the check does not use, so the overloads below drop it.
		Messenger.AddListener<string>("EXTERNAL_ITEM_PURCHASED",CheckMissionGoalProgress);
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED",CheckMissionGoalProgress);
		
		//Mission GoalData
		currentMissionDataCommand = commandFactory.Build<CurrentMissionDataCommand>();
		Messenger.AddListener<int,int>("MISSION_GOAL_DATA",MissionGoalData);
		
		//Mission Goal Complete
		missionGoalCompleteCommand = commandFactory.Build<MissionGoalCompleteCommand>();
		Messenger.AddListener<int>("MISSION_GOAL_COMPLETE",MissionGoalComplete);
		
		//Mission Complete
		missionCompleteCommand = commandFactory.Build<MissionCompleteCommand>();
		Messenger.AddListener("MISSION_COMPLETE",missionCompleteCommand.Execute);
		Messenger.AddListener<InternalPaymentDetails>("MISSION_SKIP",MissionSkip);

		//Mission Data
		if(MissionData.GetMissionGoals() != null) //used to bypass load from backend on each reset ie backto launch from error
		{
			// The MISSION_DATA_SET listener above must already be registered, or this broadcast
			// reaches nothing.
			Messenger.Broadcast("MISSION_DATA_SET");
		}
		else
		{
			// This command and its listener exist only on this path; AddMisisonData is never
			// registered when data is already loaded.
			setMissionDataCommand  = commandFactory.Build<SetMissionDataCommand>();
			Messenger.AddListener<MissionSetList>("ADD_MISSION_DATA",AddMisisonData);
		}
	}
	
	private void CheckMissionGoalProgress(string id)
	{
		checkMissionGoalProgressCommand.Execute();
	}
	
	private void CheckMissionGoalProgress(ActorType actorType)
	{
		checkMissionGoalProgressCommand.Execute();
	}

	private void MissionGoalData(int goal,int score)
	{
		// Fields are set just before Execute because the same command instance serves every
		// broadcast.
		currentMissionDataCommand.goal = goal;
		currentMissionDataCommand.score = score;
		currentMissionDataCommand.Execute();
	}
	
	private void AddMisisonData(MissionSetList missionMediatorData)
	{
		setMissionDataCommand.missionGoalsList = missionMediatorData.missionGoals;
		setMissionDataCommand.Execute();
	}

	private void MissionGoalComplete(int goal)
	{
		missionGoalCompleteCommand.goal = goal;
		missionGoalCompleteCommand.Execute();
	}
	
	private void MissionSkip(InternalPaymentDetails payment)
	{
		// The payment data must box an int goal id; any other type throws an InvalidCastException
		// on unboxing.
		int goalId = (int)payment.data;  
		Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goalId);
		Coroutiner.StartCoroutine(CheckLevelUp());
	}

	//wait briefly as mission complete might alter the order in which they occur
	//for example
	//	1. skip function occurs - update UI removes goal row as complete
	//	2. Mission complete removes current goal and adds new goal
	// this will cause a mismatch in what is highlihted and what is completed in the UI
	private IEnumerator CheckLevelUp()
	{
		// 0.1 seconds gives the goal-complete handlers time to run before the level-up check.
		yield return new WaitForSeconds(0.1f);
		Messenger.Broadcast("CHECK_LEVEL_UP_REWARD");
	}
}
