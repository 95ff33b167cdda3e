/*
 * Places the new current area one step further along z than the last placement, keeping the
 * previous area's x and y. The first area stays where it is, and FIRST_AREA_CREATED is broadcast
 * instead.
 */
using UnityEngine;

public class PositionNewAreaCommand : Command.ICommand
{
	[IoC.Inject ]public AreaModel model { private get; set; }	

	[IoC.Inject ]public IGenerateAreaModel generateAreaModel { private get; set; }

	public void Execute()
	{ 
		if(generateAreaModel.previousArea != null)
		{
			var xPos = generateAreaModel.previousArea.position.x;
			var yPos = generateAreaModel.previousArea.position.y;
			// setAreaZpos builds up over time. For example, with moveArea 20 and a start of 0,
			// successive areas sit at z 20, 40 and 60.
			generateAreaModel.setAreaZpos += model.moveArea;

			Vector3 newPosition = new Vector3(xPos, yPos, generateAreaModel.setAreaZpos);
			generateAreaModel.currentArea.position = newPosition;
			
		}else{
			Messenger.Broadcast("FIRST_AREA_CREATED");
		}
	}
}
