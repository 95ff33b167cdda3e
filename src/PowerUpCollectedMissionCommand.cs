/*
 * Mission check on power-ups collected across the whole mission, using the model's mission counts.
 * amount is the target, and goal is sent with each broadcast. Progress is reported on every call,
 * and completion once the count reaches amount. MysteryBox is ignored, and Any totals all types.
 */
using UnityEngine;
using System;
using IoC;

public class PowerUpCollectedMissionCommand : Command.ICommand, IMissionCommand
{
	public PowerUpCollectedMissionCommand () {}

	[Inject]
	public PowerUpModel model { private get; set;}

	public int amount { private get; set; }
	public int goal { private get; set; }
	public InGamePowerUpType powerUpType { private get; set; }
	
	public void Execute ()
	{
		if (powerUpType != InGamePowerUpType.MysteryBox)
		{
			int powerUpAmount = PowerUpAmount();
			Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, powerUpAmount);
			
			// With amount 5 and a mission count of 6, MISSION_GOAL_DATA and MISSION_GOAL_COMPLETE
			// are both sent.
			if(powerUpAmount >= amount)
			{
				Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
			}
		}
	}

	private int PowerUpAmount()
	{
		int amount = 0;
		
		if (powerUpType == InGamePowerUpType.Any)
		{
			amount = TotalPowerUpsCollectedInMission(); 
		}
		else
		{
			amount = model.GetPowerUpCollectedInMission(powerUpType);
		}
		
		return amount;
	}

	private int TotalPowerUpsCollectedInMission()
	{
		int amount = 0;
		Array powerUpTypeArray = Enum.GetValues(typeof(InGamePowerUpType));
		foreach(InGamePowerUpType type in powerUpTypeArray)
		{
			amount += model.GetPowerUpCollectedInMission(type);
		}
		return amount;
	}
}
