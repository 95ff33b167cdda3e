/*
 * Holds daily-challenge progress in the injected store: three integer counters and one flag. Each
 * is loaded from the store on first read and written through to the store on every set.
 */
namespace Services.PermanentData
{
	public class DailyChallengeData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string MAP_PIECES_COLLECTED = "MAP_PIECES_COLLECTED";
		private const string DAILY_CHALLENGE_CLOCK = "DAILY_CHALLENGE_CLOCK";
		private const string CONSECUTIVE_DAILY_CHALLENGES_COMPLETE = "CONSECUTIVE_DAILY_CHALLENGES_COMPLETE";
		private const string DAILY_CHALLENGE = "DAILY_CHALLENGE";

		private bool dailyChallengeDirty = true;

		private int _mapPiecesCollected;
		private int _dailyChallengeClock;
		private int _consecutiveDailyChallengesComplete;
		private bool _dailyChallenge = true;

		/// <summary>
		/// Zero also means "not loaded", so a stored or assigned zero makes every get read the
		/// store again; the same holds for the other two counters.
		/// </summary>
		public int mapPiecesCollected
		{
			get
			{
				if(_mapPiecesCollected == 0)
				{
					_mapPiecesCollected = storeDataService.GetInt(MAP_PIECES_COLLECTED);
				}
				return _mapPiecesCollected;
			}
			set
			{
				storeDataService.SetInt(MAP_PIECES_COLLECTED, value);
				_mapPiecesCollected = value;
			}
		}
		
		public int dailyChallengeClock
		{
			get
			{
				if(_dailyChallengeClock == 0)
				{
					_dailyChallengeClock = storeDataService.GetInt(DAILY_CHALLENGE_CLOCK);
				}
				return _dailyChallengeClock;
			}
			set
			{
				storeDataService.SetInt(DAILY_CHALLENGE_CLOCK, value);
				_dailyChallengeClock = value;
			}
		}

		public int consecutiveDailyChallengesComplete
		{
			get
			{
				if(_consecutiveDailyChallengesComplete == 0)
				{
					_consecutiveDailyChallengesComplete = storeDataService.GetInt(CONSECUTIVE_DAILY_CHALLENGES_COMPLETE);
				}
				return _consecutiveDailyChallengesComplete;
			}
			set
			{
				storeDataService.SetInt(CONSECUTIVE_DAILY_CHALLENGES_COMPLETE, value);
				_consecutiveDailyChallengesComplete = value;
			}
		}

		/// <summary>
		/// Stored inverted, with 0 for true and 1 for false. The store is read only while the cache
		/// is true and dirty. After a set, a true value is reloaded on the next get, while a false
		/// value stays cached.
		/// </summary>
		public bool dailyChallenge
		{
			get
			{
				if(_dailyChallenge && dailyChallengeDirty)
				{
					_dailyChallenge = (storeDataService.GetInt(DAILY_CHALLENGE) == 0);
					dailyChallengeDirty = false;
				}
				return _dailyChallenge;
			}
			set
			{
				int save = value ? 0 : 1;
				storeDataService.SetInt(DAILY_CHALLENGE, save);
				_dailyChallenge = value;
				dailyChallengeDirty = true;
			}
		}
	}
}
