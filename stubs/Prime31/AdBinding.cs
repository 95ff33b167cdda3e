// Stand-in for Prime31's iAd plugin (AdBinding): no ad is ever received, so the banner shows nothing.
public static class AdBinding
{
	public static void createAdBanner(bool bannerOnBottom)
	{
	}

	public static void displayAdBanner()
	{
	}

	public static void hideBanner()
	{
	}

	public static void destroyAdBanner()
	{
	}
}
