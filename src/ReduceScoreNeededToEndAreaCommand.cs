/*
 * Lowers the area's end target through the area model, then requests a completion check so the
 * lower target can end the area at once.
 */
using UnityEngine;

public class ReduceScoreNeededToEndAreaCommand : Command.ICommand
{
	[IoC.Inject]public AreaModel areaModel { private get; set; }
	
	public void Execute(){
		areaModel.LowerAmountedNeededToEndArea();
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
	}
}
