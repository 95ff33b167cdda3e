/*
 * Exposes weekly challenge progress to the game view. Tokens collected, weeks completed and the
 * token maximum are read live from the model. Each token message raises collectedPropertyChange at
 * the end of the frame. The complete message shows a 2.4-second pop-up with the HighScore sound
 * and then raises completedPropertyChange. Display is true until the model reports that all tokens
 * are collected.
 */
using UnityEngine;
using System.Collections;

public class WeeklyChallengeGamePresentation : AbstractPresentation, IoC.IInitialize {
	public readonly string collectedPropertyChange  = "collectedPropertyChange";
	public readonly string completedPropertyChange = "completedPropertyChange";
	
	[IoC.Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }
	
	/// <summary>
	/// Not injected. Whatever object is assigned here is what PopUp shows.
	/// </summary>
	public GameObject weeklyChallengePopUpHolder { private get; set; }
	
	public int collected {
		get {
			return weeklyChallengeModel.weeklyChallengeTokenCollected;
		}
	}
	
	public int weeksCompleted {
		get {
			return weeklyChallengeModel.weeklyChallengeWeeksCompleted;
		}
	}
	
	public int maxTokens {
		get {
			return weeklyChallengeModel.MAX_TOKENS;
		}
	}
	
	public void OnInject() {
		Listeners();
	}

	void Listeners() {
		Messenger.AddListener("WEEKLY_CHALLENGE_TOKEN_COLLECTED", () => {
			Coroutiner.StartCoroutine(TokenCollected());
		});
		
		Messenger.AddListener("WEEKLY_CHALLENGE_COMPLETE", () => {
			Coroutiner.StartCoroutine(AllPiecesCollected());
		});
	}
	
	IEnumerator TokenCollected() {
		yield return new WaitForEndOfFrame();
		UpdateProperty(collectedPropertyChange);
	}
	
	/// <summary>
	/// Handles the weekly completion message. The pop-up is requested before the completed property
	/// change is raised.
	/// </summary>
	IEnumerator AllPiecesCollected() {
		yield return new WaitForEndOfFrame();
		PopUp();
		UpdateProperty(completedPropertyChange);
	}
	
	void PopUp() {
		PopUpData data = new PopUpData();
		data.popUp = weeklyChallengePopUpHolder;
		data.length = 2.4f;
		data.audioType = AudioType.HighScore;
		
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", data);
	}
	
	public bool Display() {
		return !weeklyChallengeModel.CollectedAllTokens();
	}
}
