/*
 * Remembers, as stored 1 or 0 flags in the injected store, whether the player has logged in to
 * leaderboards and to achievements before.
 */
namespace Services.PermanentData
{
	public class LeaderboardStoreData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string LEADERBOARD_PREVIOUSLY_LOGIN = "LeaderboardPreviousLogin";
		private const string ACHIEVEMENTS_PREVIOUSLY_LOGIN = "AchievementsPreviousLogin";

		private bool leaderboardPreviousLoginDirty = true;
		private bool achievementsPreviousLoginDirty = true;

		private bool _leaderboardPreviousLogin = false;
		private bool _achievementsPreviousLogin = false;

		/// <summary>
		/// The store is read only while the cache is false and dirty. Setting a value marks it
		/// dirty, so a false value is reloaded on the next read, but once the cache is true it is
		/// returned without a read; achievementsPreviousLogin works the same way.
		/// </summary>
		public bool leaderboardPreviousLogin
		{
			get
			{
				if(_leaderboardPreviousLogin == false && leaderboardPreviousLoginDirty)
				{
					_leaderboardPreviousLogin = (storeDataService.GetInt(LEADERBOARD_PREVIOUSLY_LOGIN) != 0);
					leaderboardPreviousLoginDirty = false;
				}
				return _leaderboardPreviousLogin;
			}
			set
			{
				int save = value ? 1 : 0;
				storeDataService.SetInt(LEADERBOARD_PREVIOUSLY_LOGIN, save);
				_leaderboardPreviousLogin = value;
				leaderboardPreviousLoginDirty = true;
			}
		}

		public bool achievementsPreviousLogin
		{
			get
			{
				if(_achievementsPreviousLogin == false && achievementsPreviousLoginDirty)
				{
					_achievementsPreviousLogin = (storeDataService.GetInt(ACHIEVEMENTS_PREVIOUSLY_LOGIN) != 0);
					achievementsPreviousLoginDirty = false;
				}
				return _achievementsPreviousLogin;
			}
			set
			{
				int save = value ? 1 : 0;
				storeDataService.SetInt(ACHIEVEMENTS_PREVIOUSLY_LOGIN, save);
				_achievementsPreviousLogin = value;
				achievementsPreviousLoginDirty = true;
			}
		}
	}
}
