/*
 * Adds one kill to the current area's count and broadcasts AREA_KILLS_UPDATED.
 */
using UnityEngine;

public class UpdateAreaCurrentKillsCommand : Command.ICommand
{
	[IoC.Inject]public AreaModel areaModel { private get; set; }

	public void Execute(){
		areaModel.areaCurrentKills++;
		Messenger.Broadcast("AREA_KILLS_UPDATED");
	}
}
