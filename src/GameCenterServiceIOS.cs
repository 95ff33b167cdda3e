/*
 * Game Center backend for achievements and the leaderboard, built on Unity's Social API.
 * Construction starts local-user authentication and turns on the default achievement banner. The
 * show methods open the built-in UIs, and the set methods send progress or a score when not
 * running in the editor. Each asynchronous report ends in a callback that only logs success or
 * failure.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class GameCenterServiceIOS : IAchievementLeaderboard
{
    /// <summary>
    /// Leaderboard ID used for every score report.
    /// </summary>
    private const string LEADERBOARD = "highscores";
    
    public GameCenterServiceIOS()
    {
        // Authentication runs asynchronously, and nothing here waits for it before reports are
        // sent.
        Social.localUser.Authenticate(ProcessAuthentication);
        GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
    }

    public void ShowAchievements()
    {
        Debug.Log( "ShowAchievements" );
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboard()
    {
        Debug.Log( "ShowLeaderboard" );
        Social.ShowLeaderboardUI();
    }

    public void SetAchievement(string achievementId, double progress)
    {
        // Skipped in the editor, so playing there sends nothing; progress is forwarded unchanged.
        if (!Application.isEditor)
        {
            Social.ReportProgress(achievementId, progress, AchievementReported);
        }
    }

    public void SetLeaderboardScore(int score)
    {
        Debug.Log("set score " + score);
        if (!Application.isEditor)
        {
            Social.ReportScore(score, LEADERBOARD, ScoreReported);
        }
    }

    private void ProcessAuthentication (bool success) {
        if (success) {
            Debug.Log ("Authenticated, checking achievements");
        }
        else {
            Debug.Log ("Failed to authenticate");
        }
    }

    private void AchievementReported(bool success)
    {
        if (success)
        {
            Debug.Log("Successfully reported achievement progress");
        }
        else
        {
            Debug.Log("Failed to report achievement");
        }
    }

    private void ScoreReported(bool success)
    {
        if (success)
        {
            Debug.Log("Score added");
        }
        else
        {
            Debug.Log("Score failed");
        }
    }
    public bool GetSignedIn()
    {
        return false;
    }
}
