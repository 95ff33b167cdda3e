/*
 * Starts the banner advert when adverts are enabled and a banner implementation has been injected.
 * Otherwise it does nothing.
 */
using UnityEngine;
using IoC;

namespace Controllers.Adverts
{
	public class DisplayBannerAdCommand : Command.ICommand
	{
		[Inject]public Models.Adverts.AdvertModel advertModel { private get; set; }

		[Inject]public IBannerAd advert { private get; set; }
		
		public void Execute()
		{
			if(advertModel.displayAdverts && advert != null)
			{
				advert.StartAdBanner();
			}
		}
	}
}
