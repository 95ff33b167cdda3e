/*
 * Counts EXIT_TRIGGER events in the injected ExitModel. It broadcasts EXIT_END once the count
 * reaches either configured threshold and EXIT_PHASE otherwise; EXIT_RESET clears the count.
 */
using IoC;
using UnityEngine;
using Command;

public class ExitController : IInitialize 
{
	[Inject]
	public ExitModel model{private get; set;}

	//dependency injection
	public void OnInject()
	{		
		Messenger.AddListener("EXIT_RESET",ExitReset);
		Messenger.AddListener("EXIT_TRIGGER",ExitTrigger);
	}
	//----------
	private void ExitReset()
	{
		model.triggerCounter = 0;		
	}
	//----------
	private void ExitTrigger()
	{		
		model.triggerCounter ++;
		// A threshold of zero turns that check off. Example: pressurePadsCoveredToEndArea = 3 and
		// flipTilesRotatedToEndArea = 0. Triggers one and two broadcast EXIT_PHASE, and the third
		// reaches 3 and calls ExitEnd.
		if(model.triggerCounter >= model.pressurePadsCoveredToEndArea && model.pressurePadsCoveredToEndArea != 0)
		{
			ExitEnd();
		}
		else if(model.triggerCounter >= model.flipTilesRotatedToEndArea && model.flipTilesRotatedToEndArea != 0)
		{
			ExitEnd();
		}
		else
		{
			Messenger.Broadcast("EXIT_PHASE");
		}
	}
	//----------
	private void ExitEnd()
	{
		// The counter is cleared before broadcasting, so a later run of triggers counts from zero
		// even if EXIT_RESET is never sent.
		model.triggerCounter = 0;
		Messenger.Broadcast("EXIT_END");
	}
}
