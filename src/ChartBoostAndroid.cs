using UnityEngine;
using IoC;
using Controllers;

/// <summary>
/// Wraps the Chartboost interstitial for the menu; the SDK is initialised once per process and
/// again whenever the app resumes from pause.
/// </summary>
public class ChartBoostAndroid : IInitialize, IPopUpAdvert
{
    private static bool hasCache = false;

    private const string APP_ID = "YOUR_CHARTBOOST_APP_ID";
    private const string APP_SIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";

    public const string LOCATION = "MainMenu";

    private bool displayingAdvert;

	/// <summary>
	/// Static so that re-injecting the class on a later scene does not call init a second time.
	/// </summary>
	private static bool hasInit = false;
    public void OnInject()
    {
        Messenger.AddListener<bool>("APPLICATION_PAUSE", InitFromPause);
        Messenger.AddListener("SCENE_CHANGE", CleanUp);

        // These handlers are removed again on SCENE_CHANGE, so each new instance subscribes only
        // its own pair.
        ChartboostAndroidManager.didShowInterstitialEvent += ShowInterstitial;
        ChartboostAndroidManager.didFinishInterstitialEvent += CloseInterstitial;

		if(!hasInit){
			hasInit = true;
        	Init();
		}

    }
    /// <summary>
    /// Runs on resume only (pauseStatus false), re-initialising the SDK after the app returns to
    /// the foreground.
    /// </summary>
    private void InitFromPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            Init();
        }
    }

    private void Init()
    {
        //Set up all the variables for chartboost using a wrapper class. 
        ChartboostAndroid.init(APP_ID, APP_SIGNATURE, true);
    }

    public void ShowInterstitial()
    {
        // Set before the show call so a back press during the advert is routed to the advert
        // rather than the menu.
        displayingAdvert = true;
        //Show an interstitial at the menu location.
        ChartboostAndroid.showInterstitial(LOCATION);

        //Cache another interstitial if we don't have one already.
        if (!hasCache)
        {
            // Static flag: the cache request is made at most once per process, not once per shown
            // advert.
            hasCache = true;
            ChartboostAndroid.cacheInterstitial(LOCATION);
        }
    }
    private void ShowInterstitial(string value)
    {
        Messenger.Broadcast("DISPLAY_PURCHASE_SCREEN");
    }
    private void CloseInterstitial(string value)
    {
        displayingAdvert = false;
        Messenger.Broadcast("HIDE_PURCHASE_SCREEN");
    }

    //Make sure to make this call for the back event on android!
    public bool OnBackPressed()
    {
        // While an advert is showing the back press is always reported as consumed, whatever the
        // SDK returns.
        if (displayingAdvert)
        {
            ChartboostAndroid.onBackPressed();
            return true;
        }
        return ChartboostAndroid.onBackPressed();
    }

    //De-Register the chartboost event listeners on scene change.
    private void CleanUp()
    {
        ChartboostAndroidManager.didShowInterstitialEvent -= ShowInterstitial;
        ChartboostAndroidManager.didFinishInterstitialEvent -= CloseInterstitial;
    }

}
