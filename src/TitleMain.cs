/*
 * Composition root for the title scene. Its constructor empties the messenger, unloads unused
 * assets, caps the frame rate at 60, registers services, models and controllers in a new
 * container, builds those needed from the start, sets Android orientation and only then asks for
 * menu music. Platform services for purchases, sharing, achievements, player prefs and the backend
 * come from Google or Amazon implementations picked by BuildVersion. The audio controller and
 * back-button manager are also handed to a TickEngine.
 */
using UnityEngine;
using Backend;
using Command;
using Backend.Shared.Network;

public class TitleMain : IContextRoot
{
	public TitleMain() 
	{
		//cleanup any previous references to other scenes
		Messenger.Cleanup();
		Resources.UnloadUnusedAssets();

		Application.targetFrameRate = 60;
			
		// Cleanup runs before the container is built, so listeners that objects such as
		// TitleScreenPresentation add in OnInject survive it.
		SetupContainer();
		StartGame();
		
		BuildVersion.SetAndroidScreenOrientation();
		// Broadcast last, after every built object has had the chance to register its listeners.
		Messenger.Broadcast(GameEvents.PLAY_MENU_MUSIC);
	}
	
	public IoC.IContainer container { get; private set;	}
	
	private void SetupContainer()
	{
		container = new IoC.UnityContainer();

		container.Bind<ICommandFactory>().AsSingle<CommandFactory>();

		container.Bind<IPermanentDataService>().AsSingle<Services.PermanentData.PermanentDataService>();
		container.Bind<IStoreDataService>().AsSingle<Services.PermanentData.EncryptedPlayerPrefs>();

		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();

		container.Bind<IShowAlert>().AsSingle<NativeAlertAndroid>();

		// Each branch binds the same five interfaces, so code that injects them needs no platform
		// checks of its own.
		if(BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Google)
		{	
			container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsGoogle>();
			container.Bind<IShareService>().AsSingle<GoogleShareServiceAndroid>();
			container.Bind<IAchievementLeaderboard>().AsSingle<GooglePlayAndroid>();
			container.Bind<IExternalStorePurchase>().AsSingle<GoogleInAppPurchaseAndroid>();
			container.Bind<IBackend>().AsSingle<Backend.Android.Google.GoogleBackendHandler>();
		}
		else if(BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Amazon)
		{
			container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsAmazon>();
			container.Bind<IShareService>().AsSingle<AmazonShareServiceAndroid>();
			container.Bind<IAchievementLeaderboard>().AsSingle<AmazonGameCircleAndroid>();
			container.Bind<IExternalStorePurchase>().AsSingle<AmazonInAppPurchaseAndroid>();
			container.Bind<IBackend>().AsSingle<Backend.Android.Amazon.AmazonBackendHandler>();
		}

		container.Bind<ISendMessage>().AsSingle<SendMessageToServer> ();
		container.Bind<ShareController> ().AsSingle();

		container.Bind<SceneModel>().AsSingle();
		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();
		container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();
		container.Bind<CoinsModel>().AsSingle();
		container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();
		container.Bind<ScreenModel>().AsSingle();
		container.Bind<TitleScreenPresentation>().AsSingle();
		container.Bind<AtlasModel>().AsSingle();
		container.Bind<TutorialModel>().AsSingle();
		container.Bind<TutorialController>().AsSingle();
		container.Bind<ObjectPoolModel>().AsSingle();
		container.Bind<MenuObjectPoolController>().AsSingle();
		container.Bind<AudioModel>().AsSingle();
		container.Bind<AudioController>().AsSingle();
		container.Bind<ScreenController>().AsSingle();
		container.Bind<FreeCurrencyModel>().AsSingle();
		container.Bind<PremiumCurrencyModel>().AsSingle();
		container.Bind<ScoreModel>().AsSingle();
		container.Bind<PowerUpModel>().AsSingle();
		container.Bind<ComboModel>().AsSingle();
		container.Bind<BackButtonManager>().AsSingle();
	}

	private void StartGame()
	{
		// Services are built before the controllers and presentations listed after them.
		container.Build<ICommandFactory>();
		container.Build<IPermanentDataService>();
		container.Build<IStoreDataService>();
		container.Build<IShareService>();
		container.Build<IAnalytics>();
		
		container.Build<IExternalStorePurchase>();
		
		container.Build<IShowAlert>();
		container.Build<IAchievementLeaderboard>();
		
		
		container.Build<ISendMessage>();
		container.Build<IBackend>();
		container.Build<ShareController>();
		container.Build<SceneFactory>();
		container.Build<SceneController>();
		container.Build<SettingsController>();
		container.Build<LanguageController>();
		container.Build<TitleScreenPresentation>();
		container.Build<TutorialController>();
		container.Build<MenuObjectPoolController>();
		container.Build<ScreenController>();

		// Build returns the instance, kept here only so it can be added to the TickEngine.
		AudioController audioController = container.Build<AudioController>();
		// Only these two objects go into the TickEngine; the other built objects are not ticked by
		// it.
		TickEngine Update = new TickEngine();
		Update.Add(audioController);

		BackButtonManager backButtonManager = container.Build<BackButtonManager>();
		Update.Add(backButtonManager);
	}
}
