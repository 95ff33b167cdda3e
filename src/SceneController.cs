/*
 * Maps each scene-navigation event to a SceneFactory.ChangeScene call with a target scene and
 * window. Some transitions also end or restart the SESSION_LENGTH_WITHOUT_DIEING analytics timer.
 * Entering the game scene ends the timer and starts it again. The menu, menu-loading and power-up
 * window transitions only end it, and the game-loading, title and intro transitions leave it
 * alone.
 */
using IoC;
using UnityEngine;

public class SceneController: IInitialize
{
	[Inject]
	public SceneFactory sceneFactory{private get;set;}
	[Inject]
	public SceneModel sceneModel{private get;set;}
	[Inject]
	public IAnalytics analytics{private get; set;}

	//dependency injection
	public void OnInject()
	{
		Messenger.AddListener("GO_TO_GAME_SCENE", GoToGameScene);
		Messenger.AddListener("GO_TO_GAME_LOADING_SCENE", GoToGameLoadingScene); 
		Messenger.AddListener("GO_TO_MENU_SCENE", GoToMenuScene); 
		Messenger.AddListener("GO_TO_MENU_LOADING_SCENE", GoToMenuLoadingScene); 
		Messenger.AddListener("GO_TO_MENU_SCENE_POWER_UP_WINDOW", GoToMenuScenePowerUpWindow); 
		Messenger.AddListener("GO_TO_TITLE_SCENE", GoToTitleScene); 
		Messenger.AddListener("GO_TO_INTRO_SCENE", GoToIntroScene); 
	}

	private void GoToGameScene()
	{
		sceneFactory.ChangeScene(GameScenes.Game,SceneWindow.Default);
		// The timer is ended before the new log call, so timing starts again from this scene
		// change.
		analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
		analytics.LogTimedEventWihParams("SESSION_LENGTH_WITHOUT_DIEING");
	}

	private void GoToGameLoadingScene()
	{
		sceneFactory.ChangeScene(GameScenes.GameLoading,SceneWindow.Default);
	}
	
	private void GoToMenuScene()
	{
		sceneFactory.ChangeScene(GameScenes.MainMenu,SceneWindow.Default);
		analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
	}
	
	private void GoToMenuLoadingScene()
	{
		sceneFactory.ChangeScene(GameScenes.MainMenuLoading,SceneWindow.Default);
		analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
	}
	
	private void GoToMenuScenePowerUpWindow()
	{
		// This goes to the same scene as GoToMenuScene; only the SceneWindow argument differs.
		sceneFactory.ChangeScene(GameScenes.MainMenu,SceneWindow.PowerUps);
		analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
	}
	
	private void GoToTitleScene()
	{
		sceneFactory.ChangeScene(GameScenes.Title,SceneWindow.Default);
	}
	
	private void GoToIntroScene()
	{
		sceneFactory.ChangeScene(GameScenes.Intro,SceneWindow.Default);
	}
}
