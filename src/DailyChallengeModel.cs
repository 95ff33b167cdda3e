/*
 * Tracks the daily challenge: a 3×3 map of nine slide pieces handed out at random without repeats,
 * a persisted count of collected map pieces, and a 24-hour countdown kept in Unix seconds. The
 * collected count picks the next power-up piece and reaching nine ends the challenge. Persistent
 * values go straight through the injected permanentDataService, so it must be injected before they
 * are used. ResetMapPiecesCollected zeroes the count and frees every piece for reselection.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class DailyChallengeModel
{
    /// <summary>
    /// Also serves as the exclusive upper bound for Random.Range when a piece index is chosen, so
    /// indexes run 0 to 8.
    /// </summary>
    public const int MAX_MAP_PIECES = 9; 
	public const int HOURS_BETWEEN_DAILY_CHALLENGE = 24;
	/// <summary>
	/// The value is in seconds: 24 × 60 × 60 = 86400.
	/// </summary>
	public const int HOURS_24 = 86400;
	
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
    public bool dailyChallengePieceSelected = false;
    private List<Vector2> _completePositions;
    public List<DailyChallengePiece> dailyChallengePieces;
    public int mapPiecesCollected { 
		get { return permanentDataService.mapPiecesCollected; }
		set { permanentDataService.mapPiecesCollected = value; }
	}
	
	public int daysSinceLastDailyChallenge = 0;

    public DailyChallengeModel()
    {
        // Grid offsets are listed row by row from top (y = 1) to bottom, with x running from -1 to
        // 1, so index 4 is the centre (0, 0).
        _completePositions = new List<Vector2> { new Vector2(-1, 1), new Vector2(0, 1), new Vector2(1, 1),
                                                new Vector2(-1, 0), new Vector2(0, 0), new Vector2(1, 0),
                                                new Vector2(-1, -1), new Vector2(0, -1), new Vector2(1, -1) };
 
        dailyChallengePieces = new List<DailyChallengePiece> {new DailyChallengePiece(), new DailyChallengePiece(), new DailyChallengePiece(), new DailyChallengePiece(),
                                                              new DailyChallengePiece(), new DailyChallengePiece(), new DailyChallengePiece(), new DailyChallengePiece(), 
                                                              new DailyChallengePiece()};
	}

	public List<Vector2> GetCompletePositions() { return _completePositions; }

	//Returns the slide piece. 
    public DailyChallengePiece GetDailyChallengeRandomSlidePiece()
    {
		
        // Draws random indexes until one that is not in use comes up. Each piece is handed out at
        // most once until ResetMapPiecesCollected clears inUse.
        int index = Random.Range(0, MAX_MAP_PIECES);
		
		//If we have used a piece already chose a different one. 
		while(dailyChallengePieces[index].inUse)
		{
			index = Random.Range(0, MAX_MAP_PIECES);
		}
		
		DailyChallengePiece piece = dailyChallengePieces[index];
		
		piece.inUse = true;
        piece.count = index;
		
		//Assume a default position, we will update when we have assigned a position
		piece.gridPosition = new Vector3(-10, 0, 0);
		
        string sliderPiece = string.Empty;
        // Index 0 to 8 maps to DailyChallengeSlidePiece1 to DailyChallengeSlidePiece9, so the
        // suffix is index + 1.
        switch (index)
        {
            case 0:
                sliderPiece = "DailyChallengeSlidePiece1";
                break;

            case 1:
                sliderPiece = "DailyChallengeSlidePiece2";
                break;

            case 2:
                sliderPiece = "DailyChallengeSlidePiece3";
                break;

            case 3:
                sliderPiece = "DailyChallengeSlidePiece4";
                break;

            case 4:
                sliderPiece = "DailyChallengeSlidePiece5";
                break;

            case 5:
                sliderPiece = "DailyChallengeSlidePiece6";
                break;

            case 6:
                sliderPiece = "DailyChallengeSlidePiece7";
                break;

            case 7:
                sliderPiece = "DailyChallengeSlidePiece8";
                break;

            case 8:
                sliderPiece = "DailyChallengeSlidePiece9";
                break;
        }

        piece.piece = sliderPiece;
		piece.count = index;
		
		//Save the change
		dailyChallengePieces[index] = piece;
		
		return piece;
	}

    public string GetDailyChallengePowerUpPiece()
    {
        // The stored count selects the next piece name; for example, 3 collected gives
        // DailyChallengePowerUpPiece4. Counts outside 0 to 8 return null.
        switch (mapPiecesCollected)
        {
            case 0:
                return "DailyChallengePowerUpPiece1";

            case 1:
                return "DailyChallengePowerUpPiece2";

            case 2:
                return "DailyChallengePowerUpPiece3";

            case 3:
                return "DailyChallengePowerUpPiece4";

            case 4:
                return "DailyChallengePowerUpPiece5";

            case 5:
                return "DailyChallengePowerUpPiece6";

            case 6:
                return "DailyChallengePowerUpPiece7";

            case 7:
                return "DailyChallengePowerUpPiece8";

            case 8:
                return "DailyChallengePowerUpPiece9";
        }

        return null;
    }

    public void ResetMapPiecesCollected()
    {
        mapPiecesCollected = 0;
		// This is the same off-grid placeholder that GetDailyChallengeRandomSlidePiece assigns
		// before a real position is set.
		Vector3 originalPoint = new Vector3(-10, 0, 0);
		
		for(int i = 0; i < dailyChallengePieces.Count; i++)
		{
			DailyChallengePiece piece = dailyChallengePieces[i];
			piece.inUse = false;
			piece.gridPosition = originalPoint;
			dailyChallengePieces[i] = piece;
		}
    }

    public bool CollectedAllDailyPieces()
    {
        // Uses >= rather than ==, so a count above nine still reads as complete.
        return mapPiecesCollected >= MAX_MAP_PIECES;
    }

    public bool PowerUpDailyChallenge()
    {
        // True while the challenge is active and fewer than nine pieces have been collected.
        return dailyChallenge && !CollectedAllDailyPieces();
    }

    public string GetRewardString(int value)
    {
        // Values 0 and 2 show coin amounts from GetReward ("250 Coins" and "750 Coins"). Values 1
        // and 3 show localized item names, and 4 or more shows the mystery box name. Negative
        // values fall through to string.Empty.
        if (value == 0)
        {
            return GetReward(0) + " Coins";
        }
        else if (value == 1)
        {
            return Localization.instance.Get("EncyclopediaCutlass");
        }
        else if (value == 2)
        {
            return GetReward(2) + " Coins";
        }
        else if (value == 3)
        {
            return Localization.instance.Get("EncyclopediaAreaSkip");
        }
        else if (value == 4 || value > 4)
        {
            return Localization.instance.Get("dailyChallengeUltimateMysteryBox");
        }

        return string.Empty;
    }

    //Coin amount, cutlass, area skip, super mystery box
    public int GetReward(int value)
    {
        // Only 0 and 2 yield coin amounts. Values of 4 or more return -1, and every other value
        // returns 0.
        if (value == 0)
        {
            return 250;
        }
        else if (value == 2)
        {
            return 750;
        }
        else if (value >= 4)
        {
            return -1;
        }
        return 0;
    }

    #region model getters and setters
    public bool dailyChallenge { 
		get { return permanentDataService.dailyChallenge; }
		set { permanentDataService.dailyChallenge = value; }
	}
	
    public int dailyChallengeClock { get { 
			// A stored 0 means no clock has been set, so the first read stamps it with the current
			// time and starts the countdown.
			if(permanentDataService.dailyChallengeClock == 0) {
				permanentDataService.dailyChallengeClock = CurrentTime();
			}
			return permanentDataService.dailyChallengeClock;
		} 
		set { permanentDataService.dailyChallengeClock = value; }
	}
	
    public int consecutiveDailyChallengesComplete { 
		get { return permanentDataService.consecutiveDailyChallengesComplete; } 
		set { permanentDataService.consecutiveDailyChallengesComplete = value; }
	}

    //Daily Challenge Stuff
    public int GetSecondsRemainging()
    {
        // For example, with clock 1000 and current time 4600, the result is 1000 + 86400 − 4600 =
        // 82800 seconds (23 hours) left. The result goes negative once the day has passed.
        int timeRemaining = dailyChallengeClock + HOURS_24 - CurrentTime();
        return timeRemaining;
    }

    public string GetReadableTimeRemaining()
    {
        int timeInSeconds = GetSecondsRemainging();
        System.TimeSpan timeSpan = new System.TimeSpan(0, 0, timeInSeconds); //In hours, minutes, seconds

        // Only the Hours, Minutes and Seconds components are shown; for example, 3725 seconds
        // gives "01 : 02 : 05".
        return string.Format("{0:00} : {1:00} : {2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
    }

    private int HoursSinceLastChallenge()
    {
        int currentTime = CurrentTime();

        //Convert to hours
        int secondsPassed = currentTime - dailyChallengeClock;
        int minsPassed = secondsPassed / 60;
        // Integer division truncates at each step; for example, 7199 seconds gives 119 minutes,
        // which gives 1 hour.
        int hoursPassed = minsPassed / 60;

        //Return how many hours passed
        return hoursPassed;
    }

    public int CurrentTime()
    {
        // Counts seconds from the Unix epoch to DateTime.Now, which is local time, truncated to
        // int.
        return (int)(System.DateTime.Now.Subtract(new System.DateTime(1970, 1, 1))).TotalSeconds;
    }

    #endregion model getters and setters
}
