/*
 * Mission check on coins spent during the mission. It sends progress for goal on every call, and
 * sends completion once spending reaches amount.
 */
using UnityEngine;
using IoC;

public class SpendCoinsCommand : Command.ICommand, IMissionCommand
{
	public SpendCoinsCommand () {}

	[Inject]
	public CoinsModel coinModel { private get; set;}

	public int amount { private get; set; }
	public int goal { private get; set; }
	
	public void Execute ()
	{
		int coinsSpentInMission = coinModel.playerCoinsSpentInMission;
		CheckCoinsSpent(coinsSpentInMission);
	}

	private void CheckCoinsSpent(int coinsSpent)
	{
		Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, coinsSpent);
		if (coinsSpent >= amount)
		{
			Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
		}
	}
}
