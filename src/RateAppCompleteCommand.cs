/*
 * Clears the rate-app flag, so DisplayRateAppCommand no longer shows the prompt.
 */
using Command;
using IoC;
using UnityEngine;

public class RateAppCompleteCommand : ICommand {

	[Inject] public RateAppModel rateAppModel{ private get; set;}

	public void Execute () {

		rateAppModel.rateApp = false;

	}

}
