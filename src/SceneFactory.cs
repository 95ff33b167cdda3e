/*
 * Changes scene in two stages. ChangeScene saves store data and broadcasts SCENE_CHANGE at once. A
 * coroutine then waits for the end of the frame, records the target scene and window in
 * SceneModel, resets the time scale and loads the matching Unity scene by name.
 */
using System.Collections;
using Command;
using UnityEngine;

public class SceneFactory
{
  [IoC.Inject]
  public IStoreDataService storeDataService { private get; set; }

  [IoC.Inject]
  public SceneModel sceneModel {private get; set;}

  public SceneFactory(){}

  public void ChangeScene(GameScenes scene, SceneWindow sceneWindow = SceneWindow.NONE){
    storeDataService.Save();

    Messenger.Broadcast("SCENE_CHANGE");

    // The scene load is deferred to a coroutine, so listeners of SCENE_CHANGE run before any level
    // load begins.
    Coroutiner.StartCoroutine(Change(scene, sceneWindow));
  }

  private IEnumerator Change(GameScenes scene, SceneWindow sceneWindow){
    yield return new WaitForEndOfFrame();

    sceneModel.currentScene = scene;
    sceneModel.sceneWindow = sceneWindow;

    // The time scale carries over between scene loads, so the new scene starts at normal speed
    // even if the game was paused or slowed.
    Time.timeScale = 1;

    // A GameScenes value with no case still updates SceneModel but loads no scene.
    switch(scene){
      case GameScenes.Title:
        Application.LoadLevel("TitleScene");
        break;      
      case GameScenes.MainMenu:
        Application.LoadLevel("MenuScene");
        break;
      case GameScenes.MainMenuLoading:
        Application.LoadLevel("MenuLoadingScene");
        break;
      case GameScenes.Game:
        Application.LoadLevel("GameScene");
        break;  
      case GameScenes.GameLoading:
        Application.LoadLevel("GameLoadingScene");
        break;
      case GameScenes.Intro:
        Application.LoadLevel("IntroScene");
        break;
    }
  }
}
