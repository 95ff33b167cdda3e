/*
 * Mission check on the score of the current session. It always reports progress for goal, and
 * reports completion once that score is at least amount.
 */
using UnityEngine;
using IoC;

public class ScoreInSessionCommand : Command.ICommand, IMissionCommand
{
	public ScoreInSessionCommand () {}

	[Inject]
	public ScoreModel model { private get; set;}

	public int amount { private get; set; }
	public int goal { private get; set; }
	
	public void Execute ()
	{
		int totalScore = model.scoreInSession;

		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, totalScore);
		if (totalScore >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
