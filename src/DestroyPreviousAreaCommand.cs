/*
 * Finishes an area move. It clears movingArea, which lets AreaCompleteCommand and CoinAreaCommand
 * pass their checks again, and hides the previous area. At the end of the frame it broadcasts
 * actor removal before drawing the new area.
 */
using UnityEngine;
using System.Collections;

public class DestroyPreviousAreaCommand : Command.ICommand
{
	[IoC.Inject ]public IGenerateAreaModel model { private get; set; }

	[IoC.Inject ]public ObjectPoolModel objectPoolModel { private get; set; }
	
	public void Execute()
	{
		model.movingArea = false;
		if(model.previousArea != null)
		{
			model.previousArea.gameObject.SetActive(false);
		}
		Coroutiner.StartCoroutine(Draw());
	}

	private IEnumerator Draw()
	{
		yield	return new WaitForEndOfFrame();
		Messenger.Broadcast("REMOVE_ALL_ACTORS");
		Messenger.Broadcast("DRAW_NEW_AREA");
	}
}
