/*
 * Drives the iOS banner through AdBinding: the banner is created once at injection, shown and
 * hidden on request, and destroyed on SCENE_CHANGE.
 */
using UnityEngine;

public class IAdsIOS : IoC.IInitialize, IBannerAd {

    public void OnInject() {
        AdBinding.createAdBanner(true);
        Messenger.AddListener("SCENE_CHANGE", DestroyBanner);
    }

    public void StartAdBanner() {
        AdBinding.displayAdBanner();
    }

    public void StopAdBanner() {
        AdBinding.hideBanner();
    }

    private void DestroyBanner() {
        AdBinding.destroyAdBanner();
    }
}
