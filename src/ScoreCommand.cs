/*
 * Mission check on the total score across the mission. It always reports progress for goal, and
 * reports completion when that total is at least amount.
 */
using UnityEngine;
using IoC;

public class ScoreCommand : Command.ICommand, IMissionCommand
{
	public ScoreCommand () {}

	[Inject]
	public ScoreModel model { private get; set;}

	public int amount { private get; set; }
	public int goal { private get; set; }
	
	public void Execute ()
	{
		int totalScoreInMission = model.totalEverScoredInMission;

		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, totalScoreInMission);
		if (totalScoreInMission >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
