/*
 * Connects achievements and the leaderboard to Google Play Games through Unity's Social API. The
 * platform is activated once per process, and sign-in starts automatically only if a previous
 * session signed in. Showing either UI goes through Auth, which starts sign-in and keeps an action
 * to run on success. Reports are skipped in the editor, and sign-in state lives in static fields
 * shared by every instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using IoC;
using Services.PermanentData;

public class GooglePlayAndroid : IInitialize, IAchievementLeaderboard
{
	private const string LEADERBOARD = "YOUR_LEADERBOARD_ID";
	private static bool auth;
	/// <summary>
	/// Run by ProcessAuthentication after a successful sign-in; replaced on every Auth call that
	/// starts authentication.
	/// </summary>
	private System.Action afterAuth;
	private static bool signedIn;

	private static bool active = false;

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	[Inject]
	public Services.PermanentData.IPlayerPrefs playerPrefs { private get; set; }

	public void OnInject()
	{
		if(!active)
		{
			GooglePlayGames.PlayGamesPlatform.Activate();
			LoginUser();
			active = true;
		}
	}

	private void LoginUser()
	{
		if(permanentDataService.achievementsPreviousLogin && !signedIn)
		{
			Auth();
		}
	}

	private IEnumerator CheckIfUserIsLoggedIn()
	{
		// Polls every half second while signed in. Once the user is no longer authenticated, it
		// clears the flags and the stored login preference, then stops.
		yield return new WaitForSeconds(.5f);

		Debug.Log("CheckIfUserIsLoggedIn " + Social.localUser.authenticated);
		
		if(!Social.localUser.authenticated)
		{
			signedIn = false;
			auth = false;
			permanentDataService.achievementsPreviousLogin = false;
			Messenger.Broadcast("SHOW_GOOGLE_PLUS_ICON ");
		}
		else
		{		
			Coroutiner.StartCoroutine(CheckIfUserIsLoggedIn());
		}
	}

	public bool GetSignedIn()
	{
		return signedIn;
	}

	private bool Auth(System.Action action = null)
	{
		// Returns true only when already authenticated. Otherwise it starts sign-in and returns
		// false, so the caller leaves the UI to the callback.
		if(!auth)
		{
			afterAuth = action;
			Social.localUser.Authenticate(ProcessAuthentication);
			return false;
		}
		else
		{
			return true;
		}
		
	}

	public void ShowAchievements()
	{
		// When not signed in, sign-in runs with no follow-up action, so the achievements screen
		// opens only on a later call.
		if(!signedIn)
		{
			Auth();
		}
		else if(Auth(Social.ShowAchievementsUI))
		{
			Social.ShowAchievementsUI();
			Coroutiner.StartCoroutine(CheckIfUserIsLoggedIn());
		}
		
	}

	public void ShowLeaderboard()
	{
		if(Auth(Social.ShowLeaderboardUI))
		{
			Social.ShowLeaderboardUI();
		}
	}

	public void SetAchievement(string achievementId, double progress)
	{
		string convertedAchievementId = AchievementTypes.ConvertAchievementTypeForGooglePlay(achievementId);
		
		if(!Application.isEditor)
		{
			Social.ReportProgress(convertedAchievementId, (double)progress, AchievementReported);
		}
	}

	public void SetLeaderboardScore(int score)
	{
		if(!Application.isEditor)
		{
			Social.ReportScore(score, LEADERBOARD, ScoreReported);
		}
	}

	private void ProcessAuthentication(bool success)
	{
		if (success) 
		{
			playerPrefs.Load();
			signedIn = true;
			auth = true;
			permanentDataService.achievementsPreviousLogin = true;
			Messenger.Broadcast("SHOW_ACHIEVEMENT_ICON");

			if(afterAuth != null)
			{
				afterAuth();
			}
		} 
		else 
		{ 
			Debug.Log( "Failed to authenticate" );
		}
	}

	void AchievementReported(bool success)
	{
		if( success )
		{
			Debug.Log( "Successfully reported achievement progress" );
		}
		else
		{
			Debug.Log( "Failed to report achievement" );
		}
	}
	
	void ScoreReported(bool success)
	{
		if( success )
		{
			Debug.Log( "Score added" );
		}
		else
		{
			Debug.Log( "Score failed" );
		}
	}
}
