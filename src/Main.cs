/*
 * Sets up the game scene when constructed. It calls Messenger.Cleanup, starts unloading unused
 * assets, and sets the frame rate and tweening. It then registers services, models, factories,
 * controllers and presentations as singletons in a new container, choosing the store-specific
 * services from the platform build. StartGame creates a chosen subset in a fixed order, so their
 * message listeners exist before anything is broadcast, and puts the objects that need per-frame
 * updates into a tick engine. Only after that does the constructor send its first broadcasts and
 * wait for SCREENS_SET to bring up the power-up prompt.
 */
using UnityEngine;

using IoC;
using Command;
using Holoville.HOTween;
using Controllers.Adverts;

/// <summary>
/// Composition root of the game scene: clears old state, binds the run's services, models,
/// controllers and presentations, then builds the objects that must exist from the start.
/// </summary>
public class Main : IContextRoot
{
	#region IContextRoot implementation
	/* Setup Context */
	public Main()
	{
		// Runs before any object is built, so the subscriptions made while building below come
		// after it and are not touched by it.
		Messenger.Cleanup();
		// Unity runs this unload as an asynchronous operation, and nothing here waits for it, so
		// it may still be running while the objects below are built.
		Resources.UnloadUnusedAssets();
		FrameRateManager.SetDeviceFrameRate();

		// Initialised before the container is set up, so any object built below that starts a
		// tween finds HOTween ready.
		HOTween.Init(true);

		// StartGame builds from the bindings made here, so this call has to come first.
		SetupContainer();

		StartGame();

		BuildVersion.SetAndroidScreenOrientation();

		// The first broadcasts come after the build so their listeners are already subscribed.
		Messenger.Broadcast("FADE_IN_GAME_MUSIC");
		Messenger.Broadcast("EXTERNAL_GET_ITEMS_FOR_SALE");
		// The power-up prompt is the run's first screen; it can show only once the scene's screens are set.
		Messenger.AddListener("SCREENS_SET", ShowPowerUpPrompt);
	}

	/// <summary>
	/// Subscribed only at the end of the constructor, after the build and the first two broadcasts,
	/// so a SCREENS_SET sent before that point would not reach this handler.
	/// </summary>
	private void ShowPowerUpPrompt()
	{
		Messenger.Broadcast("POWER_UP_PROMPT_SCREEN");
	}

	/// <summary>
	/// Assigned once in SetupContainer; the private setter keeps code outside Main from replacing
	/// it after objects were built from it.
	/// </summary>
	public IContainer container { get; private set; }

	/// <summary>
	/// Creation order is decided by StartGame, not by the order of the bindings here.
	/// </summary>
	private void SetupContainer()
	{
		// Each construction of Main makes a new container, so the bindings below start from an
		// empty one.
		container = new UnityContainer();

		{
			/* Commands */
			container.Bind<ICommandFactory>().AsSingle<CommandFactory>();
		}

		{
			/* Services */
			container.Bind<IPermanentDataService>().AsSingle<Services.PermanentData.PermanentDataService>();
			// This encrypted store is bound for every platform build, while the IPlayerPrefs
			// binding below changes with the store.
			container.Bind<IStoreDataService>().AsSingle<Services.PermanentData.EncryptedPlayerPrefs>();

			// Bound outside the store branch, so Google and Amazon builds use the same leaderboard
			// service.
			container.Bind<ILeaderBoardService>().AsSingle<FacebookLeaderBoardService>();
			// StartGame never builds this binding directly.
			container.Bind<Backend.Shared.Network.ISendMessage>().AsSingle<Backend.Shared.Network.SendMessageToServer>();

			// Analytics and alerts use Android implementations for every store build; only the
			// branch below changes with the store.
			container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();

			container.Bind<IShowAlert>().AsSingle<NativeAlertAndroid>();

			// Bound as its own type and built only at the end of StartGame, where it joins the
			// tick engine.
			container.Bind<BackButtonManager>().AsSingle();

			// Store-specific services, as in the menu scene.
			if (BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Google)
			{
				// Both store branches bind the same six interfaces. A build value other than
				// Google or Amazon binds none of them, but StartGame still builds four of them, so
				// a new store needs its own branch here.
				container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsGoogle>();
				container.Bind<IShareService>().AsSingle<GoogleShareServiceAndroid>();
				container.Bind<IAchievementLeaderboard>().AsSingle<GooglePlayAndroid>();
				container.Bind<IExternalStorePurchase>().AsSingle<GoogleInAppPurchaseAndroid>();
				container.Bind<IPushNotification>().AsSingle<PushNotificationsGoogle>();
				container.Bind<Backend.IBackend>().AsSingle<Backend.Android.Google.GoogleBackendHandler>();
			}
			else if (BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Amazon)
			{
				// Matches the Google branch type for type, so code that injects these interfaces
				// works the same way on either store.
				container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsAmazon>();
				container.Bind<IShareService>().AsSingle<AmazonShareServiceAndroid>();
				container.Bind<IAchievementLeaderboard>().AsSingle<AmazonGameCircleAndroid>();
				container.Bind<IExternalStorePurchase>().AsSingle<AmazonInAppPurchaseAndroid>();
				container.Bind<IPushNotification>().AsSingle<PushNotificationsAmazon>();
				container.Bind<Backend.IBackend>().AsSingle<Backend.Android.Amazon.AmazonBackendHandler>();
			}

			// Video and pop-up adverts use the same implementations on both stores.
			container.Bind<IWatchVideoAdvert>().AsSingle<WatchVideoAndroid>();
			container.Bind<IPopUpAdvert>().AsSingle<ChartBoostAndroid>();

			container.Bind<ShareController>().AsSingle();
		}

		{
			/* Scene */
			container.Bind<SceneModel>().AsSingle();
			// SceneModel is only bound; StartGame builds SceneFactory and then SceneController.
			container.Bind<SceneFactory>().AsSingle();
			container.Bind<SceneController>().AsSingle();
		}

		{
			/* Factories */
			container.Bind<IGenerateAreaModel>().AsSingle<GenerateAreaModel>();
			// None of the factories bound from here to the end of this block is built in
			// StartGame.
			container.Bind<IActorFactory>().AsSingle<ActorFactory>();
			// InGamePowerUpFactory is bound both behind IPowerUpFactory and, on the next line, as
			// its own type, so it can be injected either way.
			container.Bind<IPowerUpFactory>().AsSingle<InGamePowerUpFactory>();
			container.Bind<InGamePowerUpFactory>().AsSingle();
			container.Bind<IPlayerProjectileFactory>().AsSingle<PlayerProjectileFactory>();
			container.Bind<IEnemyProjectilesFactory>().AsSingle<EnemyProjectilesFactory>();

			container.Bind<ActorChestFactory>().AsSingle();
			container.Bind<ActorExitFactory>().AsSingle();
			container.Bind<ActorExplodingBarrelFactory>().AsSingle();
			container.Bind<ActorFlipTileFactory>().AsSingle();
			container.Bind<ActorHorizontalNineGridTrackFactory>().AsSingle();
			container.Bind<ActorHorizontalThreeGridTrackFactory>().AsSingle();
			container.Bind<ActorPressurePadFactory>().AsSingle();
			container.Bind<ActorShakingCactusFactory>().AsSingle();
			container.Bind<ActorSmashableBarrelFactory>().AsSingle();
			container.Bind<ActorSmashableCrateFactory>().AsSingle();
			container.Bind<ActorSplatFactory>().AsSingle();
			container.Bind<ActorWallHitFactory>().AsSingle();
			container.Bind<ActorWarpBoxFactory>().AsSingle();
			container.Bind<CannonBossFactory>().AsSingle();
			container.Bind<DailyChallengeSlideFactory>().AsSingle();
			container.Bind<EnemyBaboonFactory>().AsSingle();
			container.Bind<EnemyBombFactory>().AsSingle();
			container.Bind<EnemyBombOnChainFactory>().AsSingle();
			container.Bind<EnemyBombOrbitFactory>().AsSingle();
			container.Bind<EnemyBombTranslateFactory>().AsSingle();
			container.Bind<EnemyCannonFactory>().AsSingle();
			container.Bind<EnemyCoinCollectorFactory>().AsSingle();
			container.Bind<EnemyExplodingPlantFactory>().AsSingle();
			container.Bind<EnemyFireWallFactory>().AsSingle();
			container.Bind<EnemyMageFactory>().AsSingle();
			container.Bind<EnemyMineCartFactory>().AsSingle();
			container.Bind<EnemyProjectileFactory>().AsSingle();
			container.Bind<EnemyStaticDoubleHitFactory>().AsSingle();
			container.Bind<EnemyStaticFactory>().AsSingle();
			container.Bind<EnemyStaticThreeHitFactory>().AsSingle();
			container.Bind<EnemyTotemBlockSpikedFactory>().AsSingle();
			container.Bind<EnemyTotemPillaFactory>().AsSingle();
			container.Bind<EnemyTrapDoorFactory>().AsSingle();
			container.Bind<EnemyVenusFlyTrapFactory>().AsSingle();
			container.Bind<EnemyWithShieldBombFactory>().AsSingle();
			container.Bind<EnemyWithShieldBombProjectileFactory>().AsSingle();
			container.Bind<EnemyWithShieldFactory>().AsSingle();
			container.Bind<EnemyWithShieldProjectileFactory>().AsSingle();

			container.Bind<PlayerBombProjetileFactory>().AsSingle();
			container.Bind<PlayerCorkProjetileFactory>().AsSingle();
			container.Bind<PlayerOneHitProjetileFactory>().AsSingle();

			container.Bind<CannonBossProjectileFactory>().AsSingle();
			container.Bind<CoconutBossProjectileFactory>().AsSingle();
			container.Bind<EnemyBananaProjectileFactory>().AsSingle();
			container.Bind<EnemyCoconutProjectileFactory>().AsSingle();
			container.Bind<EnemyCurvingRockFactory>().AsSingle();
			container.Bind<EnemyReboundProjectileFactory>().AsSingle();
		}

		{
			/* Models */
			container.Bind<ActorModel>().AsSingle();
			// No model in this block is built in StartGame.
			container.Bind<AreaModel>().AsSingle();
			container.Bind<CameraModel>().AsSingle();
			container.Bind<CannonBossModel>().AsSingle();
			container.Bind<CoinComboModel>().AsSingle();
			container.Bind<CoinsModel>().AsSingle();
			container.Bind<ComboModel>().AsSingle();
			container.Bind<DifficultyModel>().AsSingle();
			container.Bind<EffectsModel>().AsSingle();
			container.Bind<EnemyProjectilesModel>().AsSingle();
			container.Bind<ExitModel>().AsSingle();
			container.Bind<FreeCurrencyModel>().AsSingle();
			container.Bind<GameStateModel>().AsSingle();
			container.Bind<GroundTemplatesModel>().AsSingle();
			container.Bind<PlayerProjectileModel>().AsSingle();
			container.Bind<PopUpTextModel>().AsSingle();
			container.Bind<PremiumCurrencyModel>().AsSingle();
			container.Bind<RateAppModel>().AsSingle();
			container.Bind<ScoreModel>().AsSingle();
			container.Bind<TargetModel>().AsSingle();
			container.Bind<TileGridModel>().AsSingle();
			container.Bind<Models.Adverts.AdvertModel>().AsSingle();
		}

		{
			/* Presentation */
			container.Bind<ScreenModel>().AsSingle();
			// ScreenModel and MenuScreenModel are bound but are not built in StartGame.
			container.Bind<MenuScreenModel>().AsSingle();

			// Each presentation bound from here to FreeRubyConfirmScreenPresentation is built, in
			// the same order, in StartGame's presentation block, so a new screen needs an entry in
			// both places.
			container.Bind<BossBannerComboPopUpPresentation>().AsSingle();
			container.Bind<BossBannerPopUpPresentation>().AsSingle();
			container.Bind<BossBannerTapPopUpPresentation>().AsSingle();
			container.Bind<BuyPowerUpScreenPresentation>().AsSingle();
			container.Bind<ContinueScreenPresentation>().AsSingle();
			container.Bind<DailyChallengeGameMapPresentation>().AsSingle();
			container.Bind<DailyChallengePopUpPresentation>().AsSingle();
			container.Bind<DoubleCoinsScreenPresentation>().AsSingle();
			// This scene binds GameLeaderBoardScreenPresentation; LeaderBoardScreenPresentation
			// has no binding here.
			container.Bind<GameLeaderBoardScreenPresentation>().AsSingle();
			container.Bind<GameOverScreenPresentation>().AsSingle();
			container.Bind<GameScreenPresentation>().AsSingle();
			container.Bind<HighScoreScreenPresentation>().AsSingle();
			container.Bind<NotEnoughRubiesScreenPresentation>().AsSingle();
			container.Bind<PauseScreenPresentation>().AsSingle();
			// Built in StartGame before the constructor subscribes to SCREENS_SET and broadcasts
			// POWER_UP_PROMPT_SCREEN.
			container.Bind<PowerupPromptScreenPresentation>().AsSingle();
			container.Bind<QuitScreenPresentation>().AsSingle();
			container.Bind<RateAppScreenPresentation>().AsSingle();
			container.Bind<SplatScreenPresentation>().AsSingle();
			container.Bind<UltimateMysteryBoxScreenPresentation>().AsSingle();
			container.Bind<UltimateMysteryBoxPrizesScreenPresentation>().AsSingle();
			container.Bind<WeeklyChallengeGamePresentation>().AsSingle();

			container.Bind<EncyclopediaScreenPresentation>().AsSingle();
			container.Bind<SettingsScreenPresentation>().AsSingle();
			container.Bind<LanguageScreenPresentation>().AsSingle();
			container.Bind<LevelUpScreenPresentation>().AsSingle();
			container.Bind<MysteryBoxScreenPresentation>().AsSingle();
			container.Bind<MysteryBoxPrizesScreenPresentation>().AsSingle();
			container.Bind<PurchaseScreenPresentation>().AsSingle();
			container.Bind<PurchaseConfirmScreenPresentation>().AsSingle();
			container.Bind<FreeRubyConfirmScreenPresentation>().AsSingle();

			// Bound among the presentations, but DailyChallengeController, MissionController and
			// MissionGoalCommandFactory are built with the controllers in StartGame, and the two
			// models here are not built at all.
			container.Bind<DailyChallengeModel>().AsSingle();
			container.Bind<DailyChallengeController>().AsSingle();
			container.Bind<DailyRewardModel>().AsSingle();

			container.Bind<MissionModel>().AsSingle();
			container.Bind<MissionController>().AsSingle();
			container.Bind<MissionGoalCommandFactory>().AsSingle();
		}

		{
			/* In-App Purchase */
			container.Bind<InternalPaymentController>().AsSingle();
			// All three payment controllers are built together in StartGame; PaymentModel is only
			// bound.
			container.Bind<ExternalPaymentController>().AsSingle();
			container.Bind<PaymentModel>().AsSingle();
			container.Bind<NotEnoughCurrencyController>().AsSingle();
		}

		{
			/* Controllers */
			container.Bind<ActorController>().AsSingle();
			container.Bind<AreaController>().AsSingle();
			container.Bind<CameraController>().AsSingle();
			container.Bind<CoinController>().AsSingle();
			container.Bind<ComboController>().AsSingle();
			container.Bind<CursorManager>().AsSingle();
			container.Bind<DifficultyController>().AsSingle();
			container.Bind<EffectsController>().AsSingle();
			container.Bind<EnemyProjectileController>().AsSingle();
			container.Bind<ExitController>().AsSingle();
			container.Bind<GameObjectPoolController>().AsSingle();
			container.Bind<GameStateController>().AsSingle();
			container.Bind<GenerateAreasController>().AsSingle();
			container.Bind<GroundTemplatesController>().AsSingle();
			container.Bind<PauseManager>().AsSingle();
			container.Bind<PlayerProjectileController>().AsSingle();
			container.Bind<PopUpLabelController>().AsSingle();
			container.Bind<RateAppController>().AsSingle();
			container.Bind<ScoreController>().AsSingle();
			container.Bind<TargetController>().AsSingle();
			container.Bind<TileGridController>().AsSingle();
			// TouchManager, OneLineManager and, further up, TargetController are built only at the
			// end of StartGame, into the tick engine.
			container.Bind<TouchManager>().AsSingle();
			container.Bind<OneLineManager>().AsSingle();
			// Built with the controllers and kept out of the tick engine, unlike OneLineManager
			// just above it.
			container.Bind<ParticleLineManager>().AsSingle();

			// Only the controllers of these pairs are built in StartGame; the character, cutlass
			// and player models are only bound.
			container.Bind<PlayerCharactersController>().AsSingle();
			container.Bind<PlayerCharactersModel>().AsSingle();

			container.Bind<PlayerCutlassController>().AsSingle();
			container.Bind<PlayerCutlassModel>().AsSingle();

			container.Bind<PlayerController>().AsSingle();
			container.Bind<PlayerModel>().AsSingle();

			container.Bind<AtlasModel>().AsSingle();
			container.Bind<LeaderboardController>().AsSingle();
			container.Bind<LeaderboardModel>().AsSingle();
			container.Bind<AchievementsController>().AsSingle();

			// PowerUpController goes into the tick engine in StartGame; the three power-up models
			// are only bound.
			container.Bind<PowerUpController>().AsSingle();
			container.Bind<PowerUpModel>().AsSingle();
			container.Bind<PowerUpUpgradeModel>().AsSingle();
			container.Bind<PowerUpSingleUseModel>().AsSingle();

			container.Bind<TutorialModel>().AsSingle();
			container.Bind<TutorialController>().AsSingle();

			container.Bind<MysteryBoxModel>().AsSingle();
			container.Bind<MysteryBoxController>().AsSingle();
			container.Bind<UltimateMysteryBoxModel>().AsSingle();

			container.Bind<ObjectPoolModel>().AsSingle();

			// AudioController is the first object built into the tick engine; AudioModel is only
			// bound.
			container.Bind<AudioModel>().AsSingle();
			container.Bind<AudioController>().AsSingle();

			container.Bind<UnlockTokenModel>().AsSingle();
			container.Bind<PopUpQueueModel>().AsSingle();
			container.Bind<PopUpQueueController>().AsSingle();

			container.Bind<ScreenController>().AsSingle();
			container.Bind<LevelUpController>().AsSingle();

			container.Bind<AdvertController>().AsSingle();

			container.Bind<SettingsModel>().AsSingle();
			container.Bind<SettingsController>().AsSingle();

			container.Bind<LanguageModel>().AsSingle();
			container.Bind<LanguageController>().AsSingle();

			container.Bind<WeeklyChallengeController>().AsSingle();
			container.Bind<WeeklyChallengeModel>().AsSingle();
		}
	}

	/// <summary>
	/// Building a singleton creates it and runs its injection hook, which is where most objects
	/// subscribe to messages. The object pool is built before anything asks it for an object.
	/// </summary>
	private void StartGame()
	{
		{
			/* Commands */
			container.Build<ICommandFactory>();
		}

		{
			/* Services */
			container.Build<IPermanentDataService>();
			// Built after IPermanentDataService. Both are singletons, so the data service and
			// every other user of the store share this one instance.
			container.Build<IStoreDataService>();

			// IShareService, IExternalStorePurchase, IAchievementLeaderboard and IPushNotification
			// here have bindings only from the Google or Amazon branch of SetupContainer.
			container.Build<IShareService>();
			container.Build<IAnalytics>();
			container.Build<IExternalStorePurchase>();
			container.Build<IShowAlert>();
			// Built before LeaderboardController and before every presentation.
			container.Build<ILeaderBoardService>();
			container.Build<IAchievementLeaderboard>();

			// Both advert services are built before AdvertController, further down.
			container.Build<IPopUpAdvert>();

			container.Build<IWatchVideoAdvert>();
			container.Build<IPushNotification>();

			// Built after IShareService, which comes from the store branch.
			container.Build<ShareController>();
		}

		{
			/* Scene */
			container.Build<SceneFactory>();
			container.Build<SceneController>();
		}

		{
			/* Object pool */
			container.Build<GameObjectPoolController>();
		}

		{
			/* Controllers */
			// The characters and cutlasses are set up first: ScoreController reads the character's boost when built.
			container.Build<PlayerCharactersController>();
			container.Build<PlayerCutlassController>();
			container.Build<PlayerController>();

			container.Build<ActorController>();
			container.Build<AreaController>();
			container.Build<CameraController>();
			container.Build<CoinController>();
			container.Build<ComboController>();
			container.Build<CursorManager>();
			container.Build<DifficultyController>();
			container.Build<EffectsController>();
			container.Build<EnemyProjectileController>();
			container.Build<ExitController>();
			container.Build<GameStateController>();
			container.Build<GenerateAreasController>();
			container.Build<GroundTemplatesController>();
			container.Build<PauseManager>();
			container.Build<PopUpLabelController>();
			container.Build<RateAppController>();
			container.Build<ScoreController>();
			container.Build<TileGridController>();
			// The only sender of COMBO_COUNT: it counts the actors targeted in one touch.
			container.Build<ParticleLineManager>();

			// The payment controllers are built after all the services, including
			// IExternalStorePurchase, and before the presentations.
			container.Build<InternalPaymentController>();
			container.Build<ExternalPaymentController>();
			container.Build<NotEnoughCurrencyController>();

			container.Build<LeaderboardController>();
			container.Build<AchievementsController>();

			container.Build<TutorialController>();
			container.Build<MysteryBoxController>();
			container.Build<PopUpQueueController>();
			// Built after PopUpQueueController and before every presentation.
			container.Build<ScreenController>();
			container.Build<LevelUpController>();
			container.Build<AdvertController>();
			container.Build<SettingsController>();
			container.Build<LanguageController>();
			container.Build<DailyChallengeController>();
			container.Build<MissionController>();
			// Unlike the factories bound for actors and projectiles, this one is built here, after
			// MissionController.
			container.Build<MissionGoalCommandFactory>();
			container.Build<WeeklyChallengeController>();
		}

		{
			/* Presentation */
			container.Build<BossBannerComboPopUpPresentation>();
			// Presentations are built after every controller, so the controllers' injection hooks
			// have already run when a presentation is created.
			container.Build<BossBannerPopUpPresentation>();
			container.Build<BossBannerTapPopUpPresentation>();
			container.Build<BuyPowerUpScreenPresentation>();
			container.Build<ContinueScreenPresentation>();
			container.Build<DailyChallengeGameMapPresentation>();
			container.Build<DailyChallengePopUpPresentation>();
			container.Build<DoubleCoinsScreenPresentation>();
			container.Build<GameLeaderBoardScreenPresentation>();
			container.Build<GameOverScreenPresentation>();
			container.Build<GameScreenPresentation>();
			container.Build<HighScoreScreenPresentation>();
			container.Build<NotEnoughRubiesScreenPresentation>();
			container.Build<PauseScreenPresentation>();
			container.Build<PowerupPromptScreenPresentation>();
			container.Build<QuitScreenPresentation>();
			container.Build<RateAppScreenPresentation>();
			container.Build<SplatScreenPresentation>();
			container.Build<UltimateMysteryBoxScreenPresentation>();
			container.Build<UltimateMysteryBoxPrizesScreenPresentation>();
			container.Build<WeeklyChallengeGamePresentation>();

			container.Build<EncyclopediaScreenPresentation>();
			container.Build<SettingsScreenPresentation>();
			container.Build<LanguageScreenPresentation>();
			container.Build<LevelUpScreenPresentation>();
			container.Build<MysteryBoxScreenPresentation>();
			container.Build<MysteryBoxPrizesScreenPresentation>();
			container.Build<PurchaseScreenPresentation>();
			container.Build<PurchaseConfirmScreenPresentation>();
			container.Build<FreeRubyConfirmScreenPresentation>();
		}

		// These need per-frame updates, so they are added to a tick engine rather than only built.
		TickEngine tickEngine = new TickEngine();
		// The tick engine is a local variable, and Main keeps no reference to it after StartGame
		// returns.
		tickEngine.Add(container.Build<AudioController>());
		// Built only here, after all presentations, like every other object added to the tick
		// engine.
		tickEngine.Add(container.Build<BackButtonManager>());
		tickEngine.Add(container.Build<PowerUpController>());
		tickEngine.Add(container.Build<PlayerProjectileController>());
		tickEngine.Add(container.Build<TargetController>());
		tickEngine.Add(container.Build<TouchManager>());
		tickEngine.Add(container.Build<OneLineManager>());
	}
	#endregion
}
