/// <summary>
/// Shows the not-enough-rubies screen on its message and hides it when the game ends or continues.
/// Before each display it asks the payment model which external store item covers the premium
/// currency amount still needed, and exposes that item for the view. The back button broadcasts
/// "END_GAME", which also hides the screen.
/// </summary>
public class NotEnoughRubiesScreenPresentation : AbstractPresentation, IoC.IInitialize {
	[IoC.Inject]
	public PaymentModel paymentModel { private get; set; }
	
	public ExternalStoreItemID premiumCurrencyNeeded { get; private set; }
	
	public void OnInject() {
		DisplayOrHide();
	}

	void DisplayOrHide() {
		Messenger.AddListener("NOT_ENOUGH_RUBIES_SCREEN", DisplayScreen);
		Messenger.AddListener("END_GAME", HideScreen);
		Messenger.AddListener<InternalPaymentDetails>("CONTINUE_GAME", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "NOT_ENOUGH_RUBIES_SCREEN";
		screen = screenModel.notEnoughRubiesScreen;
	}

	protected override void DisplayScreen() {
		WorkOutPanelsToDisplay();
		base.DisplayScreen();
	}

	void WorkOutPanelsToDisplay() {
		int amount = paymentModel.premiumCurrencyAmountNeeded;
		premiumCurrencyNeeded = paymentModel.GetExternalStoreItemIDFromPremiumCurrencyNeeded(amount);
	}

	/// <summary>
	/// This overload lets the typed "CONTINUE_GAME" message reach the parameterless HideScreen. The
	/// payment argument is ignored.
	/// </summary>
	void HideScreen(InternalPaymentDetails payment) {
		HideScreen();
	}
	
	public void BackButton() {
		Messenger.Broadcast("END_GAME");
	}
}
