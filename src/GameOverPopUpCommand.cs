/*
 * One second after Execute, this shows the disable-ads alert on the first session since update
 * while adverts are on. On the third session, when double coins are off, it broadcasts
 * DOUBLE_COINS_SCREEN instead.
 */
using IoC;
using Command;
using Models;
using UnityEngine;
using System.Collections;

public class GameOverPopUpCommand : ICommand
{
	[Inject]
	public GameStateModel gameStateModel
	{
		private get;
		set;
	}

	[Inject]
	public CoinsModel coinsModel
	{
		private get;
		set;
	}

	[Inject]
	public Models.Adverts.AdvertModel advertModel
	{
		private get;
		set;
	}
	[Inject]
	public IShowAlert showAlert
	{
		private get;
		set;
	}

	public void Execute()
	{
		Coroutiner.StartCoroutine(ShowAlert());
	}

	private IEnumerator ShowAlert()
	{
		yield return new WaitForSeconds(1.0f);

		// The two checks need different session counts, so at most one of them fires per run.
		if(gameStateModel.gameSessionsSinceUpdate == 1 && advertModel.displayAdverts)
		{
			string title = Localization.instance.Get("disableAdsTitle");
			string body = Localization.instance.Get("disableAdsBody");
			
			string[] buttonStrings = new string[]{Localization.instance.Get("ok")};
			
			showAlert.Alert(title, body, buttonStrings);
		}

		if(gameStateModel.gameSessionsSinceUpdate == 3 && !coinsModel.doubleCoins)
		{
			Messenger.Broadcast("DOUBLE_COINS_SCREEN");
		}
	}
}
