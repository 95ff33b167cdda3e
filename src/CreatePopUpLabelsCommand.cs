/*
 * Builds a pool of COUNT (15) inactive pop-up labels on the screen's pop-up panel and hands each
 * one to popUpTextModel.
 */
using System.Collections;

using UnityEngine;

using IoC;
using Command;


public class CreatePopUpLabelsCommand : ICommand 
{
	private const int COUNT = 15;
	
	[Inject]
	public PopUpTextModel popUpTextModel { private get; set; }

	[Inject]
	public ScreenModel screenModel { private get; set; }

	public void Execute()
	{
		Coroutiner.StartCoroutine(CreateLabels());
	}

	private IEnumerator CreateLabels()
	{
		// Execute returns at once, and the labels only exist after the end of the frame, so
		// callers cannot use them straight away.
		yield return new WaitForEndOfFrame();
		
		for(int i = 0; i < COUNT; i++)
		{
			InGamePopUpLabel label = CreateLabel();
			popUpTextModel.AddPopUpLabel(label);
		}		
	}
	
	private InGamePopUpLabel CreateLabel()
	{
        InGamePopUpLabel label = new InGamePopUpLabel(screenModel.popUpPanel);
        label.SetActive(false);
		return label;
	}
}
