/*
 * Resets the current area's kill count to zero. Nothing is broadcast.
 */
using UnityEngine;

public class ResetAreaCurrentKillsCommand : Command.ICommand
{
	[IoC.Inject]public AreaModel areaModel { private get; set; }
	
	public void Execute(){
		areaModel.areaCurrentKills = 0;
	}
}
