/*
 * Controls the mystery box purchase screen, shown on BUY_MYSTERY_BOX_SCREEN and hidden when the
 * menu or either other mystery box screen is requested. Buying spends nothing directly: it
 * broadcasts a MAKE_PAYMENT request in soft currency, naming POWER_UP_SINGLE_USE_PURCHASED as its
 * callback and the mystery box as its data, and leaves the purchase to whatever handles that
 * event.
 */
using UnityEngine;

public class BuyMysteryBoxScreenPresentation : AbstractPresentation, IoC.IInitialize
{
	[IoC.Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	
	public void OnInject()
	{
		Messenger.AddListener(ScreenEvents.BUY_MYSTERY_BOX_SCREEN, DisplayScreen);
		
		Messenger.AddListener(ScreenEvents.MENU_SCREEN, HideScreen);
		Messenger.AddListener(ScreenEvents.MYSTERY_BOX_PRIZES_SCREEN, HideScreen);
		Messenger.AddListener(ScreenEvents.MYSTERY_BOX_SCREEN, HideScreen);
	}

	protected override void SetScreen()
	{
		analyticsScreen = ScreenEvents.BUY_MYSTERY_BOX_SCREEN;
		screen = screenModel.buyMysteryBox;
	}

	public int GetCost()
	{
		return powerUpSingleUseModel.GetSingleUseCost(PowerUpSingleUse.MysteryBox);
	}

	public void PurchaseMysteryBoxButton()
	{
	    InternalPaymentDetails details = new InternalPaymentDetails();
		details.paymentType = InternalPaymentType.SoftCurrency;
		// The amount comes from the same model call as GetCost, so the price shown and the price
		// charged share one source.
		details.paymentAmount = powerUpSingleUseModel.GetSingleUseCost(PowerUpSingleUse.MysteryBox);
		details.callbackMessage = GameEvents.POWER_UP_SINGLE_USE_PURCHASED;
		details.showSuccessfulAlert = true;
		details.data = PowerUpSingleUse.MysteryBox;
		Messenger.Broadcast<InternalPaymentDetails>(GameEvents.MAKE_PAYMENT, details);
	}

	public void ViewPrizes()
	{
		Messenger.Broadcast(ScreenEvents.MYSTERY_BOX_PRIZES_SCREEN);
	}

	public void CloseButton()
	{
		Messenger.Broadcast(ScreenEvents.MENU_SCREEN);
	}
}
