/*
 * Exposes daily challenge map progress to the in-game view. The count of pieces collected comes
 * straight from the model and is shown against a fixed maximum of 9. Collection and completion
 * broadcasts become property changes at the end of the frame. DisplayMap reports the model's
 * dailyChallenge flag.
 */
using UnityEngine;
using System.Collections;

public class DailyChallengeGameMapPresentation : AbstractPresentation, IoC.IInitialize {
	public readonly string mapPiecePropertyChange  = "mapPiecePropertyChange";
	public readonly string completedPropertyChange = "completedPropertyChange";
	
	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; }
	
	public int mapPiecesCollected {
		get {
			return dailyChallengeModel.mapPiecesCollected;
		}
	}

	public int maxMapPieces {
		get {
			return 9;
		}
	}
	
	public void OnInject() {
		Listeners();
	}

	void Listeners() {
		Messenger.AddListener("DAILY_CHALLENGE_COLLECTED", () => {
			Coroutiner.StartCoroutine(MapPieceCollected());
		});
		
		Messenger.AddListener("DAILY_CHALLEGE_ALL_PIECES_COLLECTED", () => {
			Coroutiner.StartCoroutine(AllPiecesCollected());
		});
	}
	
	IEnumerator MapPieceCollected() {
		// Waiting for the end of the frame means the view re-reads the count only after the rest
		// of this frame's work has run.
		yield return new WaitForEndOfFrame();
		UpdateProperty(mapPiecePropertyChange);
	}
	
	IEnumerator AllPiecesCollected() {
		yield return new WaitForEndOfFrame();
		UpdateProperty(completedPropertyChange);
	}
	
	public bool DisplayMap() {
		return dailyChallengeModel.dailyChallenge;
	}
}
