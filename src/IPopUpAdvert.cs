public interface IPopUpAdvert
{
	void ShowInterstitial();

	/// <summary>
	/// True when the advert took the back press (it was showing and is now closed).
	/// </summary>
	bool OnBackPressed();
}
