/*
 * Shows the rate-app prompt on "RATE_APP_SHOW" and offers rate now, later or never. The
 * description is built once at injection by picking one of four localized messages for the current
 * platform. Rating and declining both broadcast "NEVR_RATE_APP", while later only hides the
 * screen.
 */
using UnityEngine;

public class RateAppScreenPresentation : AbstractPresentation, IoC.IInitialize {
	public string descriptionString { get; private set; }
	
	public void OnInject() {
		DisplayOrHide();
		DescriptionString();
	}
	
	void DisplayOrHide() {
		Messenger.AddListener("RATE_APP_SHOW", DisplayScreen);
	}
	
	protected override void SetScreen() {
		analyticsScreen = "RATE_APP_SCREEN";
		screen = screenModel.rateAppScreen;
	}
	
	void DescriptionString() {
		string android = Localization.instance.Get("shareServiceRateAppMessage");
		string google = Localization.instance.Get("shareServiceRateGoogleMessage");
		string amazon = Localization.instance.Get("shareServiceRateAmazonMessage");
		string wp8 = Localization.instance.Get("shareServiceRateWp8Message");
		descriptionString = BuildVersion.GetPlatformString(android, google, amazon, wp8);
	}

	public void RateAppButton() {
		Messenger.Broadcast("RATE_APP_IMMEDIATELY");
		Messenger.Broadcast("NEVR_RATE_APP");
		HideScreen();
	}
	
	public void LaterButton() {
		HideScreen();
	}
	
	public void NeverButton() {
		Messenger.Broadcast("NEVR_RATE_APP");
		HideScreen();
	}
}
