/*
 * Connects the game's achievement and leaderboard interface to the Amazon GameCircle plugin.
 * OnInject attaches the ready handlers and sets pop-ups to top centre. Once per process, it also
 * initialises the client and spawns the manager prefab. A scene change detaches the handlers, and
 * achievement and score calls reach the plugin only outside the editor.
 */
using UnityEngine;
using IoC;

public class AmazonGameCircleAndroid  : IInitialize, IAchievementLeaderboard
{
	private const string LEADERBOARD = "HighScore";
	/// <summary>
	/// Static, so the client init and prefab spawn happen once even if several instances are
	/// injected.
	/// </summary>
	private static bool gameCircleCreated = false;
	private const string GAME_CIRCLE_MANAGER = "Prefabs/AmazonGameCircleManager";

	public void OnInject()
	{
		AGSClient.ServiceReadyEvent += serviceReadyHandler;
		AGSClient.ServiceNotReadyEvent += serviceNotReadyHandler;
		AGSClient.SetPopUpEnabled(true);
		AGSClient.SetPopUpLocation(GameCirclePopupLocation.TOP_CENTER);
		
		if(!gameCircleCreated)
		{
			gameCircleCreated = true;
			bool debug = true;
			bool logging = true;
			bool multiplayer = false;
			
			AGSClient.Init(debug, logging, multiplayer);			
			
			GameObject gameCircleGameMangerGO = (GameObject)Resources.Load(GAME_CIRCLE_MANAGER);
			Object.Instantiate(gameCircleGameMangerGO);
		}
		
		// The ready events are static, so without this detach each new instance's handlers would
		// pile up across scenes.
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}
	
	void serviceNotReadyHandler (string error)
	{}
	
	void serviceReadyHandler ()
	{}
	
	public void ShowAchievements()
	{
		AGSClient.ShowGameCircleOverlay();
	}
	
	public void ShowLeaderboard()
	{
	}
	
	public void SetAchievement(string achievementId, double progress)
	{
		Debug.Log("set achievementId " + achievementId);
		if(!Application.isEditor)
		{
			AGSAchievementsClient.UpdateAchievementProgress(achievementId, 100f);
		}
	}
	
	public void SetLeaderboardScore(int score)
	{
		if(!Application.isEditor)
		{
			AGSLeaderboardsClient.SubmitScore(LEADERBOARD, score);
		}
	}

	private void CleanListeners()
	{
		AGSClient.ServiceReadyEvent -= serviceReadyHandler;
		AGSClient.ServiceNotReadyEvent -= serviceNotReadyHandler;
	}

	public bool GetSignedIn()
	{
		return false;
	}
	
}
