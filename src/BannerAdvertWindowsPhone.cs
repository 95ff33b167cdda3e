/*
 * Shows a bottom-left banner ad on Windows Phone. It starts with the Windows ad control and
 * switches to AdMob once that control reports an error. The chosen ad type and the Windows config
 * are static, so after one fallback every instance uses AdMob. The per-instance advert flag lets
 * StartAdBanner show a banner only once. The error listener is added at injection and removed on
 * SCENE_CHANGE.
 */
using UnityEngine;
using Prime31.WinPhoneAdProxy;
using Prime31.WinPhoneAdMob;
using System;

public class BannerAdvertWindowsPhone : IoC.IInitialize, IBannerAd {
    enum AdType {
        Windows,
        AdMob
    }

    private const string AD_MOB_ID = "YOUR_ADMOB_AD_UNIT_ID";

    /// <summary>
    /// Set on the first StartAdBanner call and not reset by StopAdBanner, so later StartAdBanner
    /// calls on this instance do nothing.
    /// </summary>
    private bool advert = false;
    private static WinPhoneAdConfig config;
    /// <summary>
    /// Static, so a switch to AdMob persists across instances and scenes.
    /// </summary>
    static AdType advertType = AdType.Windows;

    public void OnInject() {
        Debug.Log("BannerAdvertWindowsPhone OnInject");
        WinPhoneAd.adErrorOccurredEvent += WinAdsEmptyUseAdmob;
        Messenger.AddListener("SCENE_CHANGE", Clean);
    }

    private void Clean() {
        WinPhoneAd.adErrorOccurredEvent -= WinAdsEmptyUseAdmob;
    }

    public void StartAdBanner() {
        if (!advert) {
            advert = true;
            if (advertType == AdType.Windows) {
                DisplayWindowsAdvert();
            } else if (advertType == AdType.AdMob) {
                DisplayAdmob();
            }
        }
    }

    public void StopAdBanner() {
        // Hides whichever provider the static type names at the time of the call.
        if (advertType == AdType.Windows) {
            HideWindowsAdvert();
        } else if (advertType == AdType.AdMob) {
            HideAdMob();
        }
    }

    private void DisplayWindowsAdvert() {
        GenerateWinAppConfig();
        WinPhoneAd.createAdControl(config);
    }

    private void GenerateWinAppConfig() {
        // Built only on the first display; later displays reuse the same static config.
        if(config == null) {
            config = new WinPhoneAdConfig();
            config.adUnitId = "YOUR_AD_UNIT_ID";
            config.applicationId = "YOUR_APPLICATION_ID";
            config.height = 80f;
            config.width = 480f;

            RectOffset margins = new RectOffset(0, 0, 0, 0);
            config.margins = margins;
            config.horizontalAlignment = WinPhoneAdHorizontalAlignment.Left;
            config.verticalAlignment = WinPhoneAdVerticalAlignment.Bottom;
            config.isAutoRefreshEnabled = true;
        }
    }

    private void HideWindowsAdvert() {
        WinPhoneAd.removeAd();
    }

    /// <summary>
    /// Any error from the Windows control removes it, switches the static type to AdMob and shows
    /// AdMob; the error arguments are ignored.
    /// </summary>
    private void WinAdsEmptyUseAdmob(string arg1, Exception arg2, string arg3) {
        HideWindowsAdvert();
        advertType = AdType.AdMob;
        DisplayAdmob();
    }

    private void DisplayAdmob() {
        Debug.Log("Display admob");
        WinPhoneAdMob.createBanner(AD_MOB_ID, AdFormat.Banner, AdHorizontalAlignment.Left, AdVerticalAlignment.Bottom, false);
    }

    private void HideAdMob() {
        WinPhoneAdMob.removeBanner();
    }
}
