/*
 * Watches score updates and shows a high-score pop-up once per instance, the first time the score
 * reaches the best score outside the tutorial. Game music is paused while the pop-up plays and
 * resumed 2.5 seconds later, choosing coin-rush music if that power-up is active.
 */
using System.Collections;
using UnityEngine;

public class HighScoreScreenPresentation: IoC.IInitialize
{
	[IoC.Inject]
	public ScoreModel scoreModel{ private get; set;}

	[IoC.Inject]
	public TutorialModel tutorialModel{ private get; set;}

	[IoC.Inject]
	public PowerUpModel powerUpModel{ private get; set;}

	private bool highScoreDisplayedInSession;
	
	/// <summary>
	/// Not injected; it must be assigned before a qualifying score update, since it becomes the
	/// pop-up object.
	/// </summary>
	public GameObject highScoreHolder{ private get; set;}

	#region IInitialize implementation
	public void OnInject()
	{
		Listeners();
		
		highScoreDisplayedInSession = false;
	}
	#endregion

	private void Listeners()
	{
		Messenger.AddListener<int>("SCORE_UPDATE", this.ScoreUpdate);
	}

	private void ScoreUpdate(int score)
	{
		// The broadcast value is ignored and the model is read instead; equal to best counts, so
		// matching the best score triggers the pop-up.
		if (scoreModel.score >= scoreModel.bestScore && !tutorialModel.playTutorial && !highScoreDisplayedInSession)
		{
			highScoreDisplayedInSession = true;
			
			PopUpData popUpData = new PopUpData();
			popUpData.popUp = highScoreHolder;
			// The pop-up lasts 2.4 seconds, just under the 2.5 second music pause in PlayMusic.
			popUpData.length = 2.4f; 
			popUpData.audioType = AudioType.HighScore;
			
			Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
			
			PauseMusic();
		}
	}
	
	private void PauseMusic()
	{	
		Messenger.Broadcast("PAUSE_GAME_MUSIC");
		Coroutiner.StartCoroutine(PlayMusic());
	}
	
	private IEnumerator PlayMusic()
	{
		yield return new WaitForSeconds(2.5f);

		// The power-up state is read when the wait ends, not when the pop-up started.
		if (powerUpModel.coinArea == PowerUpInUse.InUse)
		{
			Messenger.Broadcast("PLAY_COIN_RUSH_MUSIC");
		}
		else
		{
			Messenger.Broadcast("PLAY_GAME_MUSIC");
		}
	}
}
