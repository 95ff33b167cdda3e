/*
 * Shows the coins purchase screen through the injected ScreenModel when GET_COINS_SCREEN is
 * broadcast, and logs an analytics event each time; it deactivates that screen on the
 * encyclopedia, free-coins or menu messages, and keeps no state of its own.
 */
using UnityEngine;
using IoC;

public class GetCoinsScreenPresentation : IInitialize
{
    [Inject]
    public ScreenModel model { private get; set; }

	[Inject]
	public IAnalytics analytics {private get; set;}

    public void OnInject()
    {
        Messenger.AddListener("GET_COINS_SCREEN", DisplayCurrencyScreen);
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideCurrencyScreen);
        Messenger.AddListener("GET_FREE_COINS_SCREEN", HideCurrencyScreen);
        Messenger.AddListener("MENU_SCREEN", HideCurrencyScreen);
    }

    private void DisplayCurrencyScreen()
    {
		
		analytics.LogEvent("GET_COINS_SCREEN");
        model.SetCurrentScreenActive(model.getCoinsScreen);
    }

    private void HideCurrencyScreen()
    {
        model.getCoinsScreen.SetActive(false);
    }
}
