/*
 * Stops the banner advert if an implementation is injected, whatever the advert setting is.
 */
using UnityEngine;
using IoC;

namespace Controllers.Adverts
{
	public class HideBannerAdCommand : Command.ICommand
	{
		[Inject]public IBannerAd advert { private get; set; }
		
		public void Execute()
		{
			if(advert != null)
			{
				advert.StopAdBanner();
			}
		}
	}
}
