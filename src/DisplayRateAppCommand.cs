/*
 * Shows the rate-app prompt when rateApp is set and DisplayRateApp returns true, broadcasting
 * RATE_APP_SHOW one frame later through a coroutine.
 */
using Command;
using IoC;
using UnityEngine;
using System.Collections;

public class DisplayRateAppCommand : ICommand {

	[Inject] public RateAppModel rateAppModel{ private get; set;}

	public void Execute () {

		if (rateAppModel.rateApp && rateAppModel.DisplayRateApp()) {
		
			Coroutiner.StartCoroutine(DisplayOnSecondFrame());

		}

	}

	private IEnumerator DisplayOnSecondFrame () { yield return null; Messenger.Broadcast("RATE_APP_SHOW"); }

}
