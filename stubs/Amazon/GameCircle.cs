// Stand-in for Amazon's GameCircle plugin (AGSClient, AGSAchievementsClient, AGSLeaderboardsClient): nobody is signed
// in, so the service reports not ready and nothing is submitted.
using System;

public enum GameCirclePopupLocation
{
	TOP_CENTER
}

public static class AGSClient
{
	public static event Action ServiceReadyEvent;
	public static event Action<string> ServiceNotReadyEvent;

	public static void Init(bool supportsLeaderboards, bool supportsAchievements, bool supportsWhispersync)
	{
		if (ServiceNotReadyEvent != null) ServiceNotReadyEvent("Not signed in to GameCircle");
	}

	public static void SetPopUpEnabled(bool enabled)
	{
	}

	public static void SetPopUpLocation(GameCirclePopupLocation location)
	{
	}

	public static void ShowGameCircleOverlay()
	{
	}
}

public static class AGSAchievementsClient
{
	public static void UpdateAchievementProgress(string achievementId, float progress)
	{
	}
}

public static class AGSLeaderboardsClient
{
	public static void SubmitScore(string leaderboardId, long score)
	{
	}
}
