// Stand-in for Prime31's Windows Phone ad plugins (WinPhoneAd proxy for Microsoft Ads, WinPhoneAdMob): no ad is
// received, so the ad control reports adErrorOccurredEvent and the AdMob banner shows nothing.
using System;
using UnityEngine;

namespace Prime31.WinPhoneAdMob
{
	public enum AdFormat
	{
		Banner
	}

	public enum AdHorizontalAlignment
	{
		Left
	}

	public enum AdVerticalAlignment
	{
		Bottom
	}

	public enum WinPhoneAdHorizontalAlignment
	{
		Left
	}

	public enum WinPhoneAdVerticalAlignment
	{
		Bottom
	}

	public class WinPhoneAdConfig
	{
		public string adUnitId;
		public string applicationId;
		public float height;
		public float width;
		public RectOffset margins;
		public WinPhoneAdHorizontalAlignment horizontalAlignment;
		public WinPhoneAdVerticalAlignment verticalAlignment;
		public bool isAutoRefreshEnabled;
	}

	public static class WinPhoneAdMob
	{
		public static void createBanner(string adUnitId, AdFormat format, AdHorizontalAlignment horizontalAlignment, AdVerticalAlignment verticalAlignment, bool loadOnCreation)
		{
		}

		public static void removeBanner()
		{
		}
	}
}

namespace Prime31.WinPhoneAdProxy
{
	using Prime31.WinPhoneAdMob;

	public static class WinPhoneAd
	{
		public static event Action<string, Exception, string> adErrorOccurredEvent;

		public static void createAdControl(WinPhoneAdConfig config)
		{
			if (adErrorOccurredEvent != null) adErrorOccurredEvent(config.adUnitId, new Exception("No ad available"), "NoAdAvailable");
		}

		public static void removeAd()
		{
		}
	}
}
