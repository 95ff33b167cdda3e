/*
 * Composition root for the loading screen. The constructor clears messenger listeners, unloads
 * unused assets and caps the frame rate at 60. It then binds services and models as singletons,
 * builds the controllers plus a ticking back-button manager, and sets the Android screen
 * orientation.
 */
using UnityEngine;
using Services.PermanentData;

public class LoadingScreenMain : IContextRoot 
{
	public LoadingScreenMain()
	{
		// Runs before any Build, so listeners that built objects register in OnInject or their
		// constructors are not removed.
		Messenger.Cleanup();
		Resources.UnloadUnusedAssets();
		Application.targetFrameRate = 60;
		SetupContainer();
		StartGame();
		BuildVersion.SetAndroidScreenOrientation();
	}
	
	public IoC.IContainer container { get; private set; }
	
	private void SetupContainer() 
	{
        container = new IoC.UnityContainer();
		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();
		container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();
		
		// IPlayerPrefs is bound only for Google and Amazon builds; any other build leaves it
		// unbound.
		if( BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Google )
		{
			container.Bind<IPlayerPrefs>().AsSingle<PlayerPrefsGoogle>();
		}
		else if( BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Amazon )
		{
			container.Bind<IPlayerPrefs>().AsSingle<PlayerPrefsAmazon>();
		}
		
		container.Bind<SceneModel>().AsSingle();
        container.Bind<SceneFactory>().AsSingle();
        container.Bind<SceneController>().AsSingle();
		container.Bind<AtlasModel>().AsSingle();
		container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();
		container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();
		container.Bind<BackButtonManager>().AsSingle();
	}
	
	private void StartGame()
	{
		container.Build<IAnalytics>();
		container.Build<SceneFactory>();
		container.Build<SceneController>();
		container.Build<SettingsController>();
		container.Build<LanguageController>();
		
		TickEngine tickEngine;
		tickEngine = new TickEngine();
		
		// BackButtonManager only reacts to Escape while its Tick is called, so it is added to the
		// tick engine after being built.
		BackButtonManager backButtonManager = container.Build<BackButtonManager>();
		tickEngine.Add( backButtonManager );
	}
}
