/*
 * Composition root for the loading scene: its constructor clears messenger listeners, caps the
 * frame rate at 60, binds services and then builds them, and finally sets Android screen
 * orientation. Google and Amazon builds get different player-prefs and achievement bindings.
 */
using UnityEngine;

public class TeldeTixLoadingMain : IContextRoot
{
	public TeldeTixLoadingMain() 
	{
		Messenger.Cleanup();

		Application.targetFrameRate = 60;
			
		SetupContainer();
		StartGame();
		
		BuildVersion.SetAndroidScreenOrientation();
	}
	
	public IoC.IContainer container { get; private set;	}
	
	private void SetupContainer()
	{
		container = new IoC.UnityContainer();

		container.Bind<IStoreDataService>().AsSingle<Services.PermanentData.EncryptedPlayerPrefs>();
		container.Bind<IPermanentDataService>().AsSingle<Services.PermanentData.PermanentDataService>();

		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();


		container.Bind<IPopUpAdvert>().AsSingle<ChartBoostAndroid>();

		if(BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Google)
		{	
			container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsGoogle>();

			container.Bind<IAchievementLeaderboard>().AsSingle<GooglePlayAndroid>();
		}
		else if(BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Amazon)
		{
			container.Bind<Services.PermanentData.IPlayerPrefs>().AsSingle<Services.PermanentData.PlayerPrefsAmazon>();
			
			container.Bind<IAchievementLeaderboard>().AsSingle<AmazonGameCircleAndroid>();
		}

		container.Bind<SceneModel>().AsSingle();
		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();
	}

	private void StartGame()
	{
		// Building starts only after every binding is registered, so each built type can have its
		// dependencies resolved from the full container.
		container.Build<SceneFactory>();
		container.Build<SceneController>();
		container.Build<IPopUpAdvert>();
		container.Build<IPermanentDataService>();
		container.Build<IAchievementLeaderboard>();
	}
}
