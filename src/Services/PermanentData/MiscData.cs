/*
 * Holds assorted persistent settings in the injected store: a data-sync flag, two advert flags,
 * and three integer values. The flags follow a lazy-read, write-through pattern with a dirty
 * marker, and the integers treat zero as not loaded.
 */
namespace Services.PermanentData
{
	public class MiscData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		/// <summary>
		/// Internal rather than private, so other code in the same assembly can use this key.
		/// </summary>
		internal const string PREVIOUS_DATA_SYNC = "PreviousDataSync";
		private const string DISPLAY_ADVERTS = "DisplayAdverts";
		private const string DISPLAY_MENU_RUBY_ADVERT = "displayMenuRubyAdvert";

		private bool previousDataSyncDirty = true;
		private bool displayAdvertsDirty = true;
		private bool displayMenuRubyAdvertDirty = true;

		private bool _previousDataSync = false;
		private bool _displayAdverts = true;
		private bool _displayMenuRubyAdvert = true;

		private int _dailyChallengeNotificationId = 0;
		private int _gameSessionsSinceUpdate;
		private int _lastTimeMenuRubyAdvertDisplayed;
		/// <summary>
		/// The build version is part of the key, so the session count starts again from the stored
		/// default for each new version.
		/// </summary>
		private static readonly string GAME_SESSIONS_SINCE_UPDATE = "GameSessionsSinceUpate_" + BuildVersion.VERSION_NUMBER;
		private static readonly string DAILY_CHALLENGE_NOTIFICATION_ID = "DailyChallengeNotificationId";
		private static readonly string LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED = "LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED";

		public bool previousDataSync
		{
			get
			{
				if(_previousDataSync == false && previousDataSyncDirty)
				{
					_previousDataSync = (storeDataService.GetInt(PREVIOUS_DATA_SYNC) != 0);
					previousDataSyncDirty = false;
				}
				return _previousDataSync;
			}
			set
			{
				int save = value ? 1 : 0;
				storeDataService.SetInt(PREVIOUS_DATA_SYNC, save);
				_previousDataSync = value;
				previousDataSyncDirty = true;
			}
		}

		/// <summary>
		/// The setter writes the store only when the new value is larger than the cached one, but
		/// it always updates the cache. Example: with 5 cached, setting 3 leaves 5 in the store and
		/// returns 3 until the object is recreated; gameSessionsSinceUpdate and
		/// lastTimeMenuRubyAdvertDisplayed follow the same rule.
		/// </summary>
		public int dailyChallengeNotificationId
		{
			get
			{
				if(_dailyChallengeNotificationId == 0)
				{
					_dailyChallengeNotificationId = storeDataService.GetInt(DAILY_CHALLENGE_NOTIFICATION_ID);
				}
				return _dailyChallengeNotificationId;
			}
			set
			{
				if(value > _dailyChallengeNotificationId)
				{
					storeDataService.SetInt(DAILY_CHALLENGE_NOTIFICATION_ID, value);
				}
				_dailyChallengeNotificationId = value;
			}
		}

		public int gameSessionsSinceUpdate
		{
			get
			{
				if(_gameSessionsSinceUpdate == 0)
				{
					_gameSessionsSinceUpdate = storeDataService.GetInt(GAME_SESSIONS_SINCE_UPDATE);
				}
				return _gameSessionsSinceUpdate;
			}
			set
			{
				if(value > _gameSessionsSinceUpdate)
				{
					storeDataService.SetInt(GAME_SESSIONS_SINCE_UPDATE, value);
				}
				_gameSessionsSinceUpdate = value;
			}
		}

		/// <summary>
		/// Stored inverted, with 0 meaning adverts show and 1 meaning they do not. A false cache is
		/// returned without reading the store, and displayMenuRubyAdvert works the same way.
		/// </summary>
		public bool displayAdverts
		{
			get
			{
				if(_displayAdverts && displayAdvertsDirty)
				{
					_displayAdverts = (storeDataService.GetInt(DISPLAY_ADVERTS) == 0);
					displayAdvertsDirty = false;
				}
				return _displayAdverts;
			}
			set
			{
				int save = value ? 0 : 1;
				storeDataService.SetInt(DISPLAY_ADVERTS, save);
				_displayAdverts = value;
				displayAdvertsDirty = true;
			}
		}

		public bool displayMenuRubyAdvert
		{
			get
			{
				if(_displayMenuRubyAdvert && displayMenuRubyAdvertDirty)
				{
					_displayMenuRubyAdvert = (storeDataService.GetInt(DISPLAY_MENU_RUBY_ADVERT) == 0);
					displayMenuRubyAdvertDirty = false;
				}
				return _displayMenuRubyAdvert;
			}
			set
			{
				int save = value ? 0 : 1;
				storeDataService.SetInt(DISPLAY_MENU_RUBY_ADVERT, save);
				_displayMenuRubyAdvert = value;
				displayMenuRubyAdvertDirty = true;
			}
		}

		public int lastTimeMenuRubyAdvertDisplayed
		{
			get
			{
				if(_lastTimeMenuRubyAdvertDisplayed == 0)
				{
					_lastTimeMenuRubyAdvertDisplayed = storeDataService.GetInt(LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED);
				}
				return _lastTimeMenuRubyAdvertDisplayed;
			}
			set
			{
				if(value > _lastTimeMenuRubyAdvertDisplayed)
				{
					storeDataService.SetInt(LAST_TIME_MENU_RUBY_ADVERT_DISPLAYED, value);
				}
				_lastTimeMenuRubyAdvertDisplayed = value;
			}
		}
	}
}
