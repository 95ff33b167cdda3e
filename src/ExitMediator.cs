/*
 * Copies the exit thresholds for pressure pads covered and flip tiles rotated into ExitModel. It
 * then broadcasts EXIT_RESET so listeners read the new values.
 */
using UnityEngine;
using IoC;

public class ExitMediator : MonoBehaviour 
{
	public int pressurePadsCoveredToEndArea;
	public int flipTilesRotatedToEndArea;
	
	[Inject] public ExitModel model { private get; set; }
	
	public void Start()
	{
		MonoInjection.Inject(this);
		
		model.pressurePadsCoveredToEndArea = pressurePadsCoveredToEndArea;
		model.flipTilesRotatedToEndArea = flipTilesRotatedToEndArea;
		
		Messenger.Broadcast("EXIT_RESET");
		
		GameObject.Destroy(this);
	}
}
