/*
 * Keeps the last login value and the consecutive-login count in the injected store, loading each
 * on first read and writing it through on set.
 */
namespace Services.PermanentData
{
	public class DailyRewardData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string LAST_LOGGED_IN = "LAST_LOGGED_IN";
		private const string CONSECUTIVE_LOGINS = "CONSECUTIVE_LOGINS";

		private int _lastLoggedIn;
		private int _consecutiveLogins;

		/// <summary>
		/// A zero cache counts as not loaded, so while the stored value is zero, each get reads the
		/// store again.
		/// </summary>
		public int lastLoggedIn
		{
			get
			{
				if(_lastLoggedIn == 0)
				{
					_lastLoggedIn = storeDataService.GetInt(LAST_LOGGED_IN);
				}
				return _lastLoggedIn;
			}
			set
			{
				storeDataService.SetInt(LAST_LOGGED_IN, value);
				_lastLoggedIn = value;
			}
		}

		public int consecutiveLogins
		{
			get
			{
				if(_consecutiveLogins == 0)
				{
					_consecutiveLogins = storeDataService.GetInt(CONSECUTIVE_LOGINS);
				}
				return _consecutiveLogins;
			}
			set
			{
				storeDataService.SetInt(CONSECUTIVE_LOGINS, value);
				_consecutiveLogins = value;
			}
		}
	}
}
