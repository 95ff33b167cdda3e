/*
 * Shows an alert with a localized title, a localized body and a single localized ok option. The
 * last Alert argument is null.
 */
using UnityEngine;
using IoC;

namespace Controllers.Adverts
{
	public class NoVideoAvailableCommand : Command.ICommand
	{
		[Inject]public IShowAlert showAlert { private get; set; }

		public void Execute(){
			string[] optionsArray = {Localization.instance.Get("ok")};
			string title = Localization.instance.Get("getFreeCoinsWatchVideo");
			string message = Localization.instance.Get("purchaseFailBody");
			
			showAlert.Alert(title, message, optionsArray, null);
		}
	}
}
