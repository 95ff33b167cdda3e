/*
 * Stores the requested video type on the advert model before playback starts, so
 * WatchVideoCompleteCommand can read it later to pick the reward.
 */
using UnityEngine;
using IoC;

namespace Controllers.Adverts
{
	public class WatchVideoCommand : Command.ICommand
	{
		[Inject]public IWatchVideoAdvert watchVideoAdvert { private get; set; }
		[Inject]public Models.Adverts.AdvertModel advertModel { private get; set; }

		public VideoAdvertType videoType { private get; set; }

		public void Execute(){
			advertModel.videoType = videoType;
			watchVideoAdvert.PlayVideo();
		}
	}
}
