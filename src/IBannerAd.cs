/// <summary>
/// Contract to start and to stop the banner advert.
/// </summary>
public interface IBannerAd
{
	void StartAdBanner();

	void StopAdBanner();
}
