/*
 * Records whether to ask the player to rate the app, plus the last time the prompt was shown, in
 * the injected store.
 */
namespace Services.PermanentData
{
	public class RateAppData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		/// <summary>
		/// The build version is part of the key, so the rate-app choice is read afresh for each
		/// version.
		/// </summary>
		private static readonly string RATE_APP = "RATE_APP_" + BuildVersion.VERSION_NUMBER;
		private const string LAST_DISPLAY_RATE_APP = "LAST_DISPLAY_RATE_APP";

		private bool rateAppDirty = true;

		private int _lastDisplayRateApp;
		private bool _rateApp = true;

		/// <summary>
		/// Stored inverted, with 0 for true and 1 for false; only a true, dirty cache triggers a
		/// store read.
		/// </summary>
		public bool rateApp
		{
			get
			{
				if(_rateApp && rateAppDirty)
				{
					_rateApp = (storeDataService.GetInt(RATE_APP) == 0);
					rateAppDirty = false;
				}
				return _rateApp;
			}
			set
			{
				int save = value ? 0 : 1;
				storeDataService.SetInt(RATE_APP, save);
				_rateApp = value;
				rateAppDirty = true;
			}
		}

		public int lastDisplayRateApp
		{
			get
			{
				if(_lastDisplayRateApp == 0)
				{
					_lastDisplayRateApp = storeDataService.GetInt(LAST_DISPLAY_RATE_APP);
				}
				return _lastDisplayRateApp;
			}
			set
			{
				storeDataService.SetInt(LAST_DISPLAY_RATE_APP, value);
				_lastDisplayRateApp = value;
			}
		}
	}
}
