/*
 * Shows the daily challenge pop-up for 2.4 seconds when a map piece is collected or the challenge
 * is complete, and supplies its texts. The audio field is shared state: each trigger sets it just
 * before PopUp reads it, and UseChallengePuzzleAudio can overwrite it from outside. Reading the
 * reward text also raises one of four reward property changes based on the streak of consecutive
 * completions, so calling GetRewardString also selects the reward sprite.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class DailyChallengePopUpPresentation : AbstractPresentation, IoC.IInitialize {
	/// <summary>
	/// PopUp uses whatever value this holds when it runs, whether set by a trigger or by
	/// UseChallengePuzzleAudio.
	/// </summary>
	private AudioType audio;
	
	/// <summary>
	/// Reused by every TimeLeft call and cleared at the start of each call.
	/// </summary>
	private StringBuilder builder;
	
	public readonly string amountOfPiecesLeftPropertyChange  = "amountOfPiecesLeftPropertyChange";
	public readonly string challengeCompletePropertyChange = "challengeCompletePropertyChange";
	
	public readonly string coinsPropertyChange = "coinsPropertyChange";
	public readonly string swordPropertyChange = "swordPropertyChange";
	public readonly string areaSkipPropertyChange = "areaSkipPropertyChange";
	public readonly string ultimateMysteryBoxPropertyChange = "ultimateMysteryBoxPropertyChange";

	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; }
	
	/// <summary>
	/// Not injected. Whatever object is assigned here is the one PopUp displays.
	/// </summary>
	public GameObject dailyChallengePopUpHolder { private get; set; }
	
	public void OnInject() {
		builder = new StringBuilder();
		Listeners();
	}

	void Listeners() {
		Messenger.AddListener("DAILY_CHALLENGE_COLLECTED", () => {
			Coroutiner.StartCoroutine(PieceCollected());
		});
		
		Messenger.AddListener("DAILY_CHALLENGE_COMPLETE", ChallengeComplete);
	}
	
	IEnumerator PieceCollected() {
		yield return new WaitForEndOfFrame();
		audio = AudioType.BannerAppear;
		UpdateProperty(amountOfPiecesLeftPropertyChange);
		PopUp();
	}
	
	void ChallengeComplete() {
		audio = AudioType.HighScore;
		UpdateProperty(challengeCompletePropertyChange);
		PopUp();
	}
	
	void PopUp() {
		PopUpData data = new PopUpData();
		data.popUp = dailyChallengePopUpHolder;
		data.length = 2.4f;
		data.audioType = audio;
		
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", data);
	}

	void DisplayRewardSprite() {		
		// Streak mapping: 1 gives the sword, 3 gives area skip, and 4 or more gives the ultimate
		// mystery box. Any other value falls to coins, for example 2 or 0.
		if (dailyChallengeModel.consecutiveDailyChallengesComplete == 1) {
			UpdateProperty(swordPropertyChange);
		} else if (dailyChallengeModel.consecutiveDailyChallengesComplete == 3) {
			UpdateProperty(areaSkipPropertyChange);
		} else if (dailyChallengeModel.consecutiveDailyChallengesComplete >= 4) {
			UpdateProperty(ultimateMysteryBoxPropertyChange);
		} else {
			UpdateProperty(coinsPropertyChange);
		}
	}

	public int AmountOfPiecesLeft() {
		// Uses the same fixed total of 9 as the map presentation, so with 4 pieces collected this
		// returns 5.
		return 9 - dailyChallengeModel.mapPiecesCollected;
	}
	
	public string GetChallengePuzzle() {
		return Localization.instance.Get("dailyChallengePuzzle");
	}
	
	public string GetRewardString() {
		DisplayRewardSprite();
		
		int reward = dailyChallengeModel.GetReward(dailyChallengeModel.consecutiveDailyChallengesComplete);
		// A reward of 0 or less shows as empty text rather than a number.
		string rewardString = reward > 0 ? reward.ToString() : string.Empty;
		return rewardString;
	}
	
	public string TimeLeft() {
		// Setting Length to 0 empties the shared builder. The result is the localized time-left
		// label, a single space, and then the model's readable remaining time.
		builder.Length = 0;
		string timeLeft = Localization.instance.Get("dailyChallengeTimeLeft");
		string space = " ";
		string time = dailyChallengeModel.GetReadableTimeRemaining();
		builder.Append(timeLeft);
		builder.Append(space);
		builder.Append(time);
		return builder.ToString();
	}
	
	public void UseChallengePuzzleAudio() {
		audio = AudioType.DifficultyBanner;
	}
}
