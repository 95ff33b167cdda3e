/*
 * Shows an interstitial advert half a second after execution. This happens only when adverts are
 * enabled, DisplayNewInUpdate returns false and the tutorial is not playing.
 */
using UnityEngine;
using System.Collections;
using IoC;

namespace Controllers.Adverts
{
	public class ChartBoostCommand : Command.ICommand
	{
		[Inject]public Models.Adverts.AdvertModel advertModel { private get; set; }

		[Inject]public IPopUpAdvert advert { private get; set; }

		[Inject]public MenuScreenModel menuScreenModel { private get; set; }
		
		[Inject]public TutorialModel tutorialModel { private get; set; }



		public void Execute()
		{
			if(advertModel.displayAdverts)
			{
				// While the update notice is due, no interstitial is started.
				bool newInUpdate = menuScreenModel.DisplayNewInUpdate();
				if(!newInUpdate && !tutorialModel.playTutorial)
				{
					Coroutiner.StartCoroutine(ShowInterstitial());
				}
			}
		}

		private IEnumerator ShowInterstitial()
		{
			yield return new WaitForSeconds(0.5f);
			Debug.Log("display INTERSTITAL_POP_UP");
			advert.ShowInterstitial();
		}
	}
}
