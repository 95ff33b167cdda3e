/*
 * Mission check that compares power-ups collected in the current session against a target. amount
 * is the target, and goal is sent with each broadcast. Execute reports progress on every call and
 * reports completion once the count reaches the target. Mystery box power-ups are skipped
 * entirely, and Any sums every type.
 */
using UnityEngine;
using System;
using IoC;

public class PowerUpCollectedInSessionMissionCommand : Command.ICommand, IMissionCommand
{
	public PowerUpCollectedInSessionMissionCommand () {}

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
			
			// With amount 5 and a session count of 6, both the progress and the completion
			// messages are sent.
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
			amount = model.GetPowerUpCollectedInSession(powerUpType);
		}
		
		return amount;
	}

	/// <summary>
	/// Sums session counts over every value of InGamePowerUpType, including Any and MysteryBox
	/// themselves.
	/// </summary>
	private int TotalPowerUpsCollectedInMission()
	{
		int amount = 0;
		Array powerUpTypeArray = Enum.GetValues(typeof(InGamePowerUpType));
		foreach(InGamePowerUpType type in powerUpTypeArray)
		{
			amount += model.GetPowerUpCollectedInSession(type);
		}
		return amount;
	}
}
