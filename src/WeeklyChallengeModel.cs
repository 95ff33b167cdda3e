/// <summary>
/// Tracks the weekly challenge: a countdown to the next week received from a backend message, plus
/// persisted tokens, completed weeks and a timestamp. Completed weeks choose the token object and
/// its localized name, and 60 collected tokens completes the week. Reading milSecondsRemaining
/// counts down by real time elapsed since the last read or set. It requests fresh time whenever the
/// value is not positive.
/// </summary>
public class WeeklyChallengeModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set;}
	
	/// <summary>
	/// CollectedAllTokens needs exactly this many tokens.
	/// </summary>
	public readonly int MAX_TOKENS = 60;
	public readonly int COMPLETE_REWARD_VALUE = 5;
	public readonly int NEW_WEEK_TIME_DIFFERENCE = 86400000;
	
	/// <summary>
	/// realtimeSinceStartup at the last set or read of milSecondsRemaining; each elapsed interval
	/// is subtracted once.
	/// </summary>
	private float startTime;
	/// <summary>
	/// -1 means no time has been received yet; see GotDataFromBackend.
	/// </summary>
	private int _milSecondsRemaining = -1;
	
	public WeeklyChallengeModel ()
	{
	}

	public int milSecondsRemaining
	{
		get
		{
			// Set to 10000 at 5.0 seconds and read at 7.5 seconds: 2500 ms is subtracted and 7500
			// is returned, then the next read starts from 7.5 seconds.
			if (_milSecondsRemaining != -1)
			{
				int miliseconds = (int)((UnityEngine.Time.realtimeSinceStartup - startTime) * 1000);
				startTime = UnityEngine.Time.realtimeSinceStartup;
				_milSecondsRemaining -= miliseconds;
			}
			
			// The unset value -1 also triggers the request, so every read before data arrives
			// broadcasts again.
			if (_milSecondsRemaining <= 0)
			{
				Messenger.Broadcast("WEEKLY_CHALLENGE_GET_TIME_REMAINING");
			}
			
			return _milSecondsRemaining;
		}
		set
		{
			// Resetting startTime means time elapsed before this set is never subtracted.
			startTime = UnityEngine.Time.realtimeSinceStartup;
			_milSecondsRemaining = value;
		}
	}
	
	public string timestamp
	{
		get
		{
			return permanentDataService.weeklyChallengeTimeStamp;
		}
		
		set
		{
			permanentDataService.weeklyChallengeTimeStamp = value;
		}
	}
	
	public int weeklyChallengeTokenCollected
	{
		get
		{
			return permanentDataService.weeklyChallengeTokenCollected;
		}
		set
		{
			permanentDataService.weeklyChallengeTokenCollected = value;
		}
	}
	
	public int weeklyChallengeWeeksCompleted
	{
		get
		{
			return permanentDataService.weeklyChallengeWeeksCompleted;
		}
		set
		{
			permanentDataService.weeklyChallengeWeeksCompleted = value;
		}
	}

	public bool GotDataFromBackend()
	{
		return _milSecondsRemaining != -1;
	}
	
	public string GetTokenObject()
	{
		// Weeks 0 to 17 map to tokens 01 to 18; any other count, including negatives, falls back
		// to 01.
		switch (weeklyChallengeWeeksCompleted)
		{
			case 0: return "01_WeeklyChallengeToken"; 
			case 1: return "02_WeeklyChallengeToken"; 
			case 2: return "03_WeeklyChallengeToken";
			case 3: return "04_WeeklyChallengeToken"; 
			case 4: return "05_WeeklyChallengeToken"; 
			case 5: return "06_WeeklyChallengeToken";
			case 6: return "07_WeeklyChallengeToken";
			case 7: return "08_WeeklyChallengeToken";
			case 8: return "09_WeeklyChallengeToken"; 
			case 9: return "10_WeeklyChallengeToken";
			case 10: return "11_WeeklyChallengeToken";
			case 11: return "12_WeeklyChallengeToken";
			case 12: return "13_WeeklyChallengeToken";
			case 13: return "14_WeeklyChallengeToken";
			case 14: return "15_WeeklyChallengeToken";
			case 15: return "16_WeeklyChallengeToken";
			case 16: return "17_WeeklyChallengeToken";
			case 17: return "18_WeeklyChallengeToken";
			default: return "01_WeeklyChallengeToken";
		}
	}
	
	public bool CollectedAllTokens()
	{
		// Exact equality, so a count above 60 does not count as complete.
		return weeklyChallengeTokenCollected == MAX_TOKENS;
	}
	
	public string GetTokenName()
	{
		string weeklyChallengeCollectable = "weeklyChallengeCollectable1";
		
		// Same week-to-token mapping as GetTokenObject; unmatched counts keep the first name,
		// which is then localized.
		switch (weeklyChallengeWeeksCompleted)
		{
			case 0: weeklyChallengeCollectable = "weeklyChallengeCollectable1"; break;
			case 1: weeklyChallengeCollectable = "weeklyChallengeCollectable2"; break;
			case 2: weeklyChallengeCollectable = "weeklyChallengeCollectable3"; break;
			case 3: weeklyChallengeCollectable = "weeklyChallengeCollectable4"; break;
			case 4: weeklyChallengeCollectable = "weeklyChallengeCollectable5"; break;
			case 5: weeklyChallengeCollectable = "weeklyChallengeCollectable6"; break;
			case 6: weeklyChallengeCollectable = "weeklyChallengeCollectable7"; break;
			case 7: weeklyChallengeCollectable = "weeklyChallengeCollectable8"; break;
			case 8: weeklyChallengeCollectable = "weeklyChallengeCollectable9"; break;
			case 9: weeklyChallengeCollectable = "weeklyChallengeCollectable10"; break;
			case 10: weeklyChallengeCollectable = "weeklyChallengeCollectable11"; break;
			case 11: weeklyChallengeCollectable = "weeklyChallengeCollectable12"; break;
			case 12: weeklyChallengeCollectable = "weeklyChallengeCollectable13"; break;
			case 13: weeklyChallengeCollectable = "weeklyChallengeCollectable14"; break;
			case 14: weeklyChallengeCollectable = "weeklyChallengeCollectable15"; break;
			case 15: weeklyChallengeCollectable = "weeklyChallengeCollectable16"; break;
			case 16: weeklyChallengeCollectable = "weeklyChallengeCollectable17"; break;
			case 17: weeklyChallengeCollectable = "weeklyChallengeCollectable18"; break;
		}
		
		return Localization.instance.Get(weeklyChallengeCollectable);
	}
}
