/*
 * Drives the screen for buying one single-use power-up with soft currency. "BUY_POWER_UP_SCREEN"
 * stores the chosen power-up and shows the screen. Title, description, owned amount and cost are
 * all looked up from that stored value, so it must be set before the view reads them. Buying
 * broadcasts a payment request that carries the power-up, and "POWER_UP_SINGLE_USE_INCREASE"
 * refreshes the shown amount. The back button broadcasts "POWER_UP_PROMPT_SCREEN", and this class
 * hides itself on that message.
 */
using UnityEngine;
using System.Collections;

public class BuyPowerUpScreenPresentation : AbstractPresentation, IoC.IInitialize {
	public readonly  string powerUpValueChanged = "powerUpValueChanged";
	
	[IoC.Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	
	public PowerUpSingleUse powerUp { get; private set; }
	
	public void OnInject() {
		Listeners();
	}

	void Listeners() {
		Messenger.AddListener<PowerUpSingleUse>("BUY_POWER_UP_SCREEN", DisplayScreen);
		Messenger.AddListener<PowerUpSingleUse>("POWER_UP_SINGLE_USE_INCREASE", PowerUpIncrease);
		Messenger.AddListener("POWER_UP_PROMPT_SCREEN", HideScreen);
	}

	void DisplayScreen(PowerUpSingleUse powerUp) {
		this.powerUp = powerUp;
		DisplayScreen();
	}
	
	void PowerUpIncrease(PowerUpSingleUse powerUp) {
		// The increase event's argument is ignored. The refresh waits until the end of the frame,
		// so the view re-reads the amount only after the rest of that frame's work has run.
		Coroutiner.StartCoroutine(UpdatePowerUps());
	}
	
	IEnumerator UpdatePowerUps() {
		yield return new WaitForEndOfFrame();
		// Raises the literal name, which equals the value of powerUpValueChanged.
		UpdateProperty("powerUpValueChanged");
	}
	
	protected override void SetScreen() {
		analyticsScreen = "BUY_POWER_UP_SCREEN";
		screen = screenModel.buyPowerUpScreen;
	}
	
	public void BuyButton() {
		InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
		paymentDetails.paymentType = InternalPaymentType.SoftCurrency;
		// The cost is read when the button is pressed, from the stored power-up. The same power-up
		// is attached as data next to the callback message name.
		paymentDetails.paymentAmount = GetCost();
		paymentDetails.callbackMessage = "POWER_UP_SINGLE_USE_PURCHASED";
		paymentDetails.showSuccessfulAlert = true;
		paymentDetails.data = powerUp;
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
	}
	
	public void BackButton() {
		Messenger.Broadcast("POWER_UP_PROMPT_SCREEN");
	}
	
	public string GetTitle() {
		// Each getter switches on the stored power-up. Values outside the three handled cases give
		// an empty string here and 0 for the amount and cost.
		switch (powerUp) {
			case PowerUpSingleUse.AreaSkip:
				return Localization.instance.Get("EncyclopediaAreaSkip");
			case PowerUpSingleUse.ScoreBonus:
				return Localization.instance.Get("EncyclopediaScoreBonus");
			case PowerUpSingleUse.Cutlas:
				return Localization.instance.Get("EncyclopediaCutlass");
			default:
				return string.Empty;
		}
	}
	
	public string GetDescription() {
		switch (powerUp) {
			case PowerUpSingleUse.AreaSkip:
				return Localization.instance.Get("EncyclopediaAreaSkipDescription");
			case PowerUpSingleUse.ScoreBonus:
				return Localization.instance.Get("EncyclopediaScoreBonusDescription");
			case PowerUpSingleUse.Cutlas:
				return Localization.instance.Get("EncyclopediaCutlassDescription");
			default:
				return string.Empty;
		}
	}
	
	public int GetAmountValue() {
		switch (powerUp) {
			case PowerUpSingleUse.AreaSkip:
				return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip);
			case PowerUpSingleUse.ScoreBonus:
				return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus);
			case PowerUpSingleUse.Cutlas:
				return powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);
			default:
				return 0;
		}
	}
	
	public int GetCost() {
		switch (powerUp) {
			case PowerUpSingleUse.AreaSkip:
				return powerUpSingleUseModel.GetSingleUseCost(PowerUpSingleUse.AreaSkip);
			case PowerUpSingleUse.ScoreBonus:
				return powerUpSingleUseModel.GetSingleUseCost(PowerUpSingleUse.ScoreBonus);
			case PowerUpSingleUse.Cutlas:
				return powerUpSingleUseModel.GetSingleUseCost(PowerUpSingleUse.Cutlas);
			default:
				return 0;
		}
	}
}
