/*
 * Grants the reward for a finished video, based on the type WatchVideoCommand stored on the advert
 * model. The reward is coins from the free-currency value for WatchVideo, one premium ruby, or a
 * game continue. Any other type grants nothing.
 */
using UnityEngine;
using IoC;

namespace Controllers.Adverts
{
	public class WatchVideoCompleteCommand : Command.ICommand
	{
		[Inject]public FreeCurrencyModel freeCurrencyModel { private get; set; }

		[Inject]public CoinsModel coinsModel { private get; set; }

		[Inject]public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

		[Inject]public Models.Adverts.AdvertModel advertModel { private get; set; }

		public void Execute()
		{
			switch(advertModel.videoType)
			{
			case VideoAdvertType.FREE_COINS:
				FreeCoins();
				break;
			case VideoAdvertType.FREE_RUBY:
				FreeRuby();
				break;
			case VideoAdvertType.FREE_CONTINUE:
				FreeContinue();
				break;
			}
		}

		private void FreeCoins()
		{
			int deposit = freeCurrencyModel.GetFreeValue(FreeCoinsTypes.WatchVideo);
			coinsModel.IncreaseUserCoinAmount(deposit);
		}

		private void FreeRuby()
		{
			// The ruby is granted only while the menu advert flag is set. The flag is then cleared
			// at once, so a second completion grants nothing more.
			if(advertModel.displayMenuRubyAdvert){
				premiumCurrencyModel.IncreasePlayerPremiumCurrency(1);
				advertModel.displayMenuRubyAdvert = false;
				Messenger.Broadcast("HIDE_MENU_ADVERT_RUBY");
				Messenger.Broadcast<int>("FREE_RUBY_POP_UP", 1);
			}
		}

		private void FreeContinue()
		{
			// CONTINUE_GAME is sent with a default payment-details value.
			Messenger.Broadcast<InternalPaymentDetails>("CONTINUE_GAME", default(InternalPaymentDetails));
		}
	}
}
