// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms (Game Center / Play Games sign-in): nobody is signed
// in, so authentication and every report answer false and the native screens show nothing; the reports asked for are kept to be read.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.SocialPlatforms.Impl
{
	public class LocalUser : ILocalUser
	{
		public bool authenticated
		{
			get { return false; }
		}

		public void Authenticate(Action<bool> callback)
		{
			callback(false);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform
	{
		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static readonly SocialPlatforms.ILocalUser localUser = new SocialPlatforms.Impl.LocalUser();
		public static readonly List<KeyValuePair<string, double>> progressReported = new List<KeyValuePair<string, double>>();
		public static readonly List<KeyValuePair<string, long>> scoresReported = new List<KeyValuePair<string, long>>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			progressReported.Add(new KeyValuePair<string, double>(achievementID, progress));
			callback(false);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			scoresReported.Add(new KeyValuePair<string, long>(board, score));
			callback(false);
		}

		public static void ShowAchievementsUI()
		{
		}

		public static void ShowLeaderboardUI()
		{
		}
	}
}
