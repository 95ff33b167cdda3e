/*
 * Keeps weekly-challenge progress in the injected store: a timestamp string plus counters for
 * tokens collected and weeks completed, each loaded lazily and written through on set.
 */
namespace Services.PermanentData
{
	public class WeeklyChallengeData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string WEEKLY_CHALLENGE_TIME_STAMP = "WEEKLY_CHALLENGE_TIME_STAMP";
		private const string WEEKLY_CHALLENGE_TOKENS_COLLECTED = "WEEKLY_CHALLENGE_TOKENS_COLLECTED";
		private const string WEEKLY_CHALLENGE_WEEKS_COMPLETED = "WEEKLY_CHALLENGE_WEEKS_COMPLETED";
		
		private string _weeklyChallengeTimeStamp;
		private int _weeklyChallengeTokenCollected;
		private int _weeklyChallengeWeeksCompleted;

		public string weeklyChallengeTimeStamp
		{
			get
			{
				if(string.IsNullOrEmpty(_weeklyChallengeTimeStamp))
				{
					// "0" is passed as the default when the key has no value, so a fresh install
					// reads the string "0" rather than an empty one.
					_weeklyChallengeTimeStamp = storeDataService.GetString(WEEKLY_CHALLENGE_TIME_STAMP, "0");
				}
				return _weeklyChallengeTimeStamp;
			}
			set
			{
				storeDataService.SetString(WEEKLY_CHALLENGE_TIME_STAMP, value);
				_weeklyChallengeTimeStamp = value;
			}
		}

		/// <summary>
		/// A zero count reads the store again on every get, and so does
		/// weeklyChallengeWeeksCompleted.
		/// </summary>
		public int weeklyChallengeTokenCollected
		{
			get
			{
				if(_weeklyChallengeTokenCollected == 0)
				{
					_weeklyChallengeTokenCollected = storeDataService.GetInt(WEEKLY_CHALLENGE_TOKENS_COLLECTED);
				}
				return _weeklyChallengeTokenCollected;
			}
			set
			{
				storeDataService.SetInt(WEEKLY_CHALLENGE_TOKENS_COLLECTED, value);
				_weeklyChallengeTokenCollected = value;
			}
		}

		public int weeklyChallengeWeeksCompleted
		{
			get
			{
				if(_weeklyChallengeWeeksCompleted == 0)
				{
					_weeklyChallengeWeeksCompleted = storeDataService.GetInt(WEEKLY_CHALLENGE_WEEKS_COMPLETED);
				}
				return _weeklyChallengeWeeksCompleted;
			}
			set
			{
				storeDataService.SetInt(WEEKLY_CHALLENGE_WEEKS_COMPLETED, value);
				_weeklyChallengeWeeksCompleted = value;
			}
		}
	}
}
