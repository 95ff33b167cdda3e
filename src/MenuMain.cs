/*
 * Composition root for the menu scene. The constructor resets messaging and asset state, registers
 * the services, models, controllers and screen presentations with a new container, and then builds
 * the ones the menu needs so that their dependencies are injected and their OnInject setup runs;
 * the presentations in this program register their Messenger listeners there. Implementations that
 * depend on the store platform are picked from BuildVersion.PLATFORM_BUILD, so the rest of the
 * menu depends only on interfaces. All binding finishes before any Build call, and the opening
 * broadcasts come only after building.
 */
using UnityEngine;
using Extensions;
using Controllers;

using UnityEngine.SocialPlatforms;

using IoC;
using Command;
using Holoville.HOTween;
using Controllers.Adverts;



public class MenuMain : IContextRoot
{
    #region IContextRoot implementation
    /* Setup Context */
    public MenuMain()
    {
        // Runs before anything in this constructor adds a listener, so it cannot drop the
        // listeners registered while StartGame builds the menu below.
        Messenger.Cleanup();
        // Frees assets that nothing references any more before the menu's objects are created.
        Resources.UnloadUnusedAssets();
        FrameRateManager.SetDeviceFrameRate();

        // HOTween is initialised before the container builds anything, so objects created in
        // StartGame can start tweens during their own setup.
        HOTween.Init(true);

        // SetupContainer must run first, because StartGame only asks the container to Build types
        // whose bindings are registered there.
        SetupContainer();

        StartGame();

        BuildVersion.SetAndroidScreenOrientation();

        // These broadcasts come last so that the listeners registered while StartGame built its
        // objects are already in place to receive them.
        Messenger.Broadcast("PLAY_MENU_MUSIC");
        Messenger.Broadcast("EXTERNAL_GET_ITEMS_FOR_SALE");
    }

	/// <summary>
	/// Exposed through IContextRoot; only this class assigns it, once, in SetupContainer.
	/// </summary>
	public IContainer container { get; private set; }

	private void SetupContainer()
	{
		// Each MenuMain creates its own container, and every binding below is registered on that
		// instance.
		container = new UnityContainer();

        {
            /* Commands */
            container.Bind<ICommandFactory>().AsSingle<CommandFactory>();
        }

        {
            /* Controllers */
            container.Bind<IPermanentDataService>().AsSingle<Services.PermanentData.PermanentDataService>();
            // Stored data goes through EncryptedPlayerPrefs behind IStoreDataService, while
            // general saved data uses PermanentDataService; both are among the first things
            // StartGame builds.
            container.Bind<IStoreDataService>().AsSingle<Services.PermanentData.EncryptedPlayerPrefs>();
            
            container.Bind<ILeaderBoardService>().AsSingle<FacebookLeaderBoardService>();
		    container.Bind<Backend.Shared.Network.ISendMessage>().AsSingle<Backend.Shared.Network.SendMessageToServer>();

            // The Android analytics and native alert implementations are bound whatever the store
            // platform.
            container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();

            container.Bind<IShowAlert>().AsSingle<NativeAlertAndroid>();

            // AsSingle with no type argument binds the class itself rather than an interface, as
            // with most models and presentations below.
            container.Bind<BackButtonManager>().AsSingle();

            // Exactly one of these two branches supplies the player prefs, sharing, achievements,
            // in-app purchase, push notification and backend implementations; for any other
            // PLATFORM_BUILD value none of these six interfaces is bound by this method.
            if (BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Google)
            {
                container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsGoogle>();
                container.Bind<IShareService>().AsSingle<GoogleShareServiceAndroid>();
                container.Bind<IAchievementLeaderboard>().AsSingle<GooglePlayAndroid>();
                container.Bind<IExternalStorePurchase>().AsSingle<GoogleInAppPurchaseAndroid>();
                container.Bind<IPushNotification>().AsSingle<PushNotificationsGoogle>();
                container.Bind<Backend.IBackend>().AsSingle<Backend.Android.Google.GoogleBackendHandler>();
            }
            else if (BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Amazon)
            {
                container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsAmazon>();
                container.Bind<IShareService>().AsSingle<AmazonShareServiceAndroid>();
                container.Bind<IAchievementLeaderboard>().AsSingle<AmazonGameCircleAndroid>();
                container.Bind<IExternalStorePurchase>().AsSingle<AmazonInAppPurchaseAndroid>();
                container.Bind<IPushNotification>().AsSingle<PushNotificationsAmazon>();
                container.Bind<Backend.IBackend>().AsSingle<Backend.Android.Amazon.AmazonBackendHandler>();
            }

            // The video and pop-up advert interfaces map to the same Android classes on both store
            // platforms, with ChartBoostAndroid supplying IPopUpAdvert.
            container.Bind<IWatchVideoAdvert>().AsSingle<WatchVideoAndroid>();
            container.Bind<IPopUpAdvert>().AsSingle<ChartBoostAndroid>();

            // ShareController is built in StartGame right after the platform services,
            // IShareService among them.
            container.Bind<ShareController>().AsSingle();
        }

        {
            /* Scene */
            container.Bind<SceneModel>().AsSingle();
            // SceneModel is only bound; SceneFactory and SceneController are the scene types
            // StartGame builds.
            container.Bind<SceneFactory>().AsSingle();
            container.Bind<SceneController>().AsSingle();
        }

        {
            /* Models */
            container.Bind<ActorModel>().AsSingle();
            // StartGame calls Build on none of the models in this block directly.
            container.Bind<AreaModel>().AsSingle();
            container.Bind<CoinsModel>().AsSingle();
            container.Bind<PremiumCurrencyModel>().AsSingle();
            container.Bind<ScoreModel>().AsSingle();
            container.Bind<ComboModel>().AsSingle();
            // FreeCurrencyModel and CoinsModel are what GetFreeCoinsScreenPresentation uses to
            // check offers and credit coins.
            container.Bind<FreeCurrencyModel>().AsSingle();
        }

        {
            /* Presentation */
            container.Bind<ScreenModel>().AsSingle();

            // MenuScreenModel is injected into MenuScreenPresentation, which reads the new-content
            // flags from it in OnInject.
            container.Bind<MenuScreenModel>().AsSingle();
            container.Bind<MenuScreenPresentation>().AsSingle();

            // Both coin screen presentations are bound here and built in StartGame, which is when
            // each registers its show and hide listeners.
            container.Bind<GetCoinsScreenPresentation>().AsSingle();
            container.Bind<GetFreeCoinsScreenPresentation>().AsSingle();

            container.Bind<UpgradesScreenPresentation>().AsSingle();
            container.Bind<GoalsScreenPresentation>().AsSingle();
            container.Bind<NotEnoughCurrencyController>().AsSingle();
            container.Bind<CharacterSelectScreenPresentation>().AsSingle();
            container.Bind<CutlassSelectScreenPresentation>().AsSingle();
            container.Bind<MysteryBoxScreenPresentation>().AsSingle();
            container.Bind<MysteryBoxPrizesScreenPresentation>().AsSingle();
            container.Bind<PurchaseScreenPresentation>().AsSingle();
            container.Bind<LeaderBoardScreenPresentation>().AsSingle();
            container.Bind<EncyclopediaScreenPresentation>().AsSingle();
            container.Bind<LevelUpScreenPresentation>().AsSingle();
            container.Bind<SettingsScreenPresentation>().AsSingle();
            container.Bind<LanguageScreenPresentation>().AsSingle();
            container.Bind<AboutUsScreenPresentation>().AsSingle();
            container.Bind<PowerUpScreenPresentation>().AsSingle();
            container.Bind<PurchaseConfirmScreenPresentation>().AsSingle();
            container.Bind<FreeRubyConfirmScreenPresentation>().AsSingle();

            container.Bind<DailyRewardScreenPresentation>().AsSingle();
            container.Bind<DailyRewardController>().AsSingle();
            container.Bind<DailyRewardModel>().AsSingle();
            
            container.Bind<PlayWithYourFriendsScreenPresentation>().AsSingle();
            container.Bind<PlayWithYourFriendsController>().AsSingle();
            
            container.Bind<NewInUpdateScreenPresentation>().AsSingle();

            container.Bind<TreasureScreenPresentation>().AsSingle();

            // DailyChallengeModel is injected into MenuScreenPresentation, whose daily-challenge
            // flag is set from CollectedAllDailyPieces.
            container.Bind<DailyChallengeModel>().AsSingle();
            container.Bind<DailyChallengeController>().AsSingle();
            container.Bind<DailyChallengeScreenPresentation>().AsSingle();

            // MissionModel supplies the mission set number shown on the menu; MissionController
            // and MissionGoalCommandFactory are built in StartGame.
            container.Bind<MissionModel>().AsSingle();
            container.Bind<MissionController>().AsSingle();
            container.Bind<MissionGoalCommandFactory>().AsSingle();
        }

        {
            /* In-App Purchase */
            container.Bind<InternalPaymentController>().AsSingle();
            container.Bind<ExternalPaymentController>().AsSingle();
            // PaymentModel is bound alongside the two payment controllers but is not built
            // directly.
            container.Bind<PaymentModel>().AsSingle();
        }

        {
            /* Controllers */
            container.Bind<PlayerCharactersController>().AsSingle();
            // Player characters, cutlasses and the player each pair a controller, which StartGame
            // builds, with a model that is only bound.
            container.Bind<PlayerCharactersModel>().AsSingle();

            container.Bind<PlayerCutlassController>().AsSingle();
            container.Bind<PlayerCutlassModel>().AsSingle();

            container.Bind<PlayerController>().AsSingle();
            container.Bind<PlayerModel>().AsSingle();

            container.Bind<AtlasModel>().AsSingle();
            container.Bind<LeaderboardController>().AsSingle();
            container.Bind<LeaderboardModel>().AsSingle();
            container.Bind<AchievementsController>().AsSingle();

            container.Bind<PowerUpController>().AsSingle();
            container.Bind<PowerUpModel>().AsSingle();
            container.Bind<PowerUpUpgradeModel>().AsSingle();
            container.Bind<PowerUpSingleUseModel>().AsSingle();

            container.Bind<TutorialModel>().AsSingle();
            container.Bind<TutorialController>().AsSingle();

            container.Bind<MysteryBoxModel>().AsSingle();
            container.Bind<MysteryBoxController>().AsSingle();

            container.Bind<ObjectPoolModel>().AsSingle();
            container.Bind<MenuObjectPoolController>().AsSingle();

            container.Bind<AudioModel>().AsSingle();
            container.Bind<AudioController>().AsSingle();

            container.Bind<UnlockTokenModel>().AsSingle();
            // Of the pop-up queue pair, only the controller is built in StartGame.
            container.Bind<PopUpQueueModel>().AsSingle();
            container.Bind<PopUpQueueController>().AsSingle();

            container.Bind<ScreenController>().AsSingle();
            container.Bind<LevelUpController>().AsSingle();

            // AdvertController is built in StartGame; AdvertModel, bound at the end of this block,
            // decides whether MenuScreenPresentation offers the free-ruby advert.
            container.Bind<AdvertController>().AsSingle();

            container.Bind<SettingsModel>().AsSingle();
            container.Bind<SettingsController>().AsSingle();

            container.Bind<LanguageModel>().AsSingle();
            container.Bind<LanguageController>().AsSingle();

            container.Bind<UltimateMysteryBoxModel>().AsSingle();

            container.Bind<WeeklyChallengeScreenPresentation>().AsSingle();
            container.Bind<WeeklyChallengeController>().AsSingle();
            container.Bind<WeeklyChallengeModel>().AsSingle();

            container.Bind<SettingsModel>().AsSingle();
            container.Bind<SettingsController>().AsSingle();

            container.Bind<PlayerCharacterPromotionalPopUpPresentation>().AsSingle();
            container.Bind<PlayerCutlassPromotionalPopUpPresentation>().AsSingle();

            container.Bind<BuyMysteryBoxScreenPresentation>().AsSingle();

            container.Bind<GameStateModel>().AsSingle();

            container.Bind<Models.Adverts.AdvertModel>().AsSingle();
        }
	}

	/// <summary>
	/// Builds the bound types group by group in the order below, so the bindings from
	/// SetupContainer must already exist. Types that are bound but not listed, such as the models,
	/// are not built directly here.
	/// </summary>
	private void StartGame()
	{
		/* Build all the logic for the Menu itself */
		/* These can be injected into classes as they are built */
        {
            /* Commands */
            container.Build<ICommandFactory>();
        }

        {
            /* Controllers */
            container.Build<IPermanentDataService>();
            // Storage services are built ahead of the presentations below, some of which read
            // saved state through models that depend on IPermanentDataService, such as
            // MenuScreenModel.
            container.Build<IStoreDataService>();

            container.Build<IShareService>();
            // IAnalytics is built before GetCoinsScreenPresentation and
            // UpgradesScreenPresentation, which log screen events through it.
            container.Build<IAnalytics>();
            container.Build<IExternalStorePurchase>();
            container.Build<IShowAlert>();
            container.Build<ILeaderBoardService>();
            container.Build<IAchievementLeaderboard>();

            // Builds ChartBoostAndroid. Its OnInject subscribes to the pause and scene-change
            // messages and to the interstitial events, and it initialises the advert SDK only the
            // first time, guarded by a static flag.
            container.Build<IPopUpAdvert>();

            // IWatchVideoAdvert is also injected into MenuScreenPresentation, where
            // IsVideoAvailable gates the free-ruby button.
            container.Build<IWatchVideoAdvert>();
            container.Build<IPushNotification>();

            container.Build<AreaModel>();
            container.Build<ShareController>();
        }

        {
            /* Scene */
            container.Build<SceneFactory>();
            container.Build<SceneController>();
        }

        {
            /* Presentation */
            container.Build<MenuScreenPresentation>();

            // Building the coin screens registers their Messenger listeners; before this,
            // GET_COINS_SCREEN and GET_FREE_COINS_SCREEN reach neither screen.
            container.Build<GetCoinsScreenPresentation>();
            container.Build<GetFreeCoinsScreenPresentation>();

            // UpgradesScreenPresentation also listens for SCREENS_SET and opens itself when the
            // scene window is PowerUps, the same check on which MenuScreenPresentation hides
            // itself.
            container.Build<UpgradesScreenPresentation>();
            container.Build<GoalsScreenPresentation>();
            container.Build<NotEnoughCurrencyController>();
            container.Build<CharacterSelectScreenPresentation>();
            container.Build<CutlassSelectScreenPresentation>();
            container.Build<MysteryBoxScreenPresentation>();
            container.Build<MysteryBoxPrizesScreenPresentation>();
            container.Build<PurchaseScreenPresentation>();
            container.Build<LeaderBoardScreenPresentation>();
            container.Build<EncyclopediaScreenPresentation>();
            container.Build<LevelUpScreenPresentation>();

            container.Build<PlayWithYourFriendsScreenPresentation>();

            container.Build<NewInUpdateScreenPresentation>();
            container.Build<TreasureScreenPresentation>();

            container.Build<LanguageScreenPresentation>();

            container.Build<SettingsScreenPresentation>();
            container.Build<LanguageScreenPresentation>();
            container.Build<AboutUsScreenPresentation>();

            container.Build<PowerUpScreenPresentation>();

            container.Build<PurchaseConfirmScreenPresentation>();
            container.Build<FreeRubyConfirmScreenPresentation>();
            container.Build<DailyRewardScreenPresentation>();
            container.Build<DailyRewardController>();

            container.Build<DailyChallengeScreenPresentation>();

            container.Build<DailyChallengeController>();

            container.Build<MissionController>();
            container.Build<MissionGoalCommandFactory>();

        }

        {
            /* In-App Purchase */
            container.Build<InternalPaymentController>();
            container.Build<ExternalPaymentController>();
        }

        {
            /* Controllers */
            container.Build<PlayerCharactersController>();
            container.Build<PlayerCutlassController>();
            container.Build<PlayerController>();

            container.Build<LeaderboardController>();
            container.Build<AchievementsController>();

            container.Build<PowerUpController>();

            container.Build<TutorialController>();

            container.Build<MysteryBoxController>();

            container.Build<MenuObjectPoolController>();

            container.Build<PopUpQueueController>();

            container.Build<ScreenController>();
            container.Build<LevelUpController>();

            container.Build<PlayWithYourFriendsController>();

            container.Build<AdvertController>();

            container.Build<SettingsController>();
            container.Build<LanguageController>();

            container.Build<WeeklyChallengeScreenPresentation>();
            container.Build<WeeklyChallengeController>();

            container.Build<PlayerCharacterPromotionalPopUpPresentation>();
            container.Build<PlayerCutlassPromotionalPopUpPresentation>();

            container.Build<BuyMysteryBoxScreenPresentation>();
        }

        // AudioController and BackButtonManager are built last and added to a new TickEngine that
        // is held only in a local variable, so MenuMain keeps no reference to the engine after
        // StartGame returns.
        AudioController audioController = container.Build<AudioController>();
        TickEngine tickEngine = new TickEngine();
        tickEngine.Add(audioController);

        BackButtonManager backButtonManager = container.Build<BackButtonManager>();
        tickEngine.Add(backButtonManager);
        
    }
    #endregion
}
