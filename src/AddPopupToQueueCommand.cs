/*
 * Passes the popUpData set by its caller to the injected PopUpQueueModel through AddPopUp when
 * executed.
 */
using UnityEngine;

using IoC;
using Command;
using Models;
using UnityEngine.SocialPlatforms.Impl;

public class AddPopupToQueueCommand : ICommand
{
	[Inject]
	public PopUpQueueModel popUpQueueModel
	{
		private get;
		set;
	}

	public PopUpData popUpData
    {
		private get;
		set;  
	}
	
	public void Execute()
	{
		popUpQueueModel.AddPopUp(popUpData);
	}
}
