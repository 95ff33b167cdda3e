/*
 * Static backing fields make currentScene and sceneWindow shared by every SceneModel instance.
 */
using UnityEngine;

public class SceneModel {
	public GameScenes currentScene{
		get{ return _currentScene;}
		set{ _currentScene = value;}
	}

	static GameScenes _currentScene;

	public SceneWindow sceneWindow{
		get{ return _sceneWindow;}
		set{ _sceneWindow = value;}
	}
	
	static SceneWindow _sceneWindow;
}
