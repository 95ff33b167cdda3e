/// <summary>
/// Runs the double-coins offer screen: "DOUBLE_COINS_SCREEN" shows it, "GAME_OVER_SCREEN" hides it,
/// and buying broadcasts an external purchase for the double-coins item. The price text is filled
/// once at injection and again whenever store items are added. When the store has no such item, it
/// falls back to the localized not-applicable text.
/// </summary>
public class DoubleCoinsScreenPresentation : AbstractPresentation, IoC.IInitialize {
	public readonly string doubleCoinStringChanged = "doubleCoinStringChanged";
	
	[IoC.Inject]
	public CoinsModel coinsModel { private get; set; }
	
	[IoC.Inject]
	public PaymentModel paymentModel { private get; set; }
	
	public string doubleCoinString { get; private set; }
	
	public void OnInject() {
		DisplayOrHide();
		Listeners();
	}

	void DisplayOrHide() {
		Messenger.AddListener("DOUBLE_COINS_SCREEN", DisplayScreen);
		Messenger.AddListener("GAME_OVER_SCREEN", HideScreen);
		Messenger.AddListener("DOUBLE_COINS_UPDATE", DoubleCoinsUpdate);
	}
	
	void Listeners() {
		Messenger.AddListener("EXTERNAL_STORE_ITEMS_ADDED", ExternalStoreItems);
		ExternalStoreItems();
	}
	
	protected override void SetScreen() {
		analyticsScreen = "DOUBLE_COINS_SCREEN";
		screen = screenModel.doubleCoinsScreen;
	}

	void ExternalStoreItems() {
		ExternalStoreItem externalStoreItem = paymentModel.GetExternalStoreItem(ExternalStoreItemID.DoubleCoins);
		if (externalStoreItem != null) {
			doubleCoinString = externalStoreItem.formattedPrice;
		} else {
			doubleCoinString = Localization.instance.Get("getCoinsNotApplicable");
		}
		UpdateProperty(doubleCoinStringChanged);
	}
	
	/// <summary>
	/// Acts only when the model reports doubled coins. Going back broadcasts "GAME_OVER_SCREEN",
	/// which this class also uses to hide itself.
	/// </summary>
	void DoubleCoinsUpdate() {
		if(coinsModel.doubleCoins) {
			BackButton();
		}
	}
	
	public void BackButton() {
		Messenger.Broadcast("GAME_OVER_SCREEN");
	}
	
	public void BuyDoubleCoins() {
		Messenger.Broadcast("EXTERNAL_BUY_CURRENCY", ExternalStoreItemID.DoubleCoins);
	}
}
