/*
 * Pauses and resumes play by setting Time.timeScale and GameStateModel.state in response to
 * messages. Pausing is skipped when the game is Finished; it stops the music, ends the current
 * touch and sets the time scale to 0. Resuming only happens from Paused or Running; it restores
 * the time scale, respecting the slow-down power-up, and restarts the music. Coming back from the
 * background pauses the game and then shows the pause screen or a countdown.
 */
using UnityEngine;

public class PauseManager : IoC.IInitialize
{
	[IoC.Inject]
	public GameStateModel model { private get; set; }
	
	[IoC.Inject]
	public ScreenModel screenModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	public void OnInject()
	{
		Messenger.AddListener( "APPLICATION_PAUSE_RESUME", ApplicationResume );
		Messenger.AddListener( "PAUSE_GAME", PauseGame );
		Messenger.AddListener<GameOverReason>( "GAME_OVER_HIT", PauseGame );
		Messenger.AddListener( "RESUME_GAME", ResumeGame );
		Messenger.AddListener( "GO_TO_MENU_SCENE", ResumeGame );
		Messenger.AddListener( "GO_TO_GAME_LOADING_SCENE", ResumeGame );
	}
	
	private void ApplicationResume()
	{
		// Skipped when already paused, when finished, and on the power-up prompt and buy-power-up
		// screens.
		if( model.state != GameState.Paused && 
			model.state != GameState.Finished && 
			screenModel.currentScreen != screenModel.powerUpPromptScreen && 
			screenModel.currentScreen != screenModel.buyPowerUpScreen )
		{
			Messenger.Broadcast( "PAUSE_GAME" );
			// Google Android builds show the game screen's pause state; all other platforms go to
			// the resume countdown.
			if( Application.platform == RuntimePlatform.Android && BuildVersion.PLATFORM_BUILD == PlatformBuildVersion.Google )
			{
				Messenger.Broadcast( "GAMESCREEN_PAUSE" );
			}
			else
			{
				Messenger.Broadcast( "START_COUNTDOWN" );
			}
		}
	}
	
	private void PauseGame( GameOverReason gameOverReason )
	{
		PauseGame();
	}
	
	private void PauseGame()
	{
		if( model.state != GameState.Finished )
		{
			Messenger.Broadcast( "PAUSE_GAME_MUSIC" );
			// TOUCH_ENDED makes CursorManager hide the cursor and ParticleLineManager reset its
			// combo count.
			Messenger.Broadcast( "TOUCH_ENDED" );
			Time.timeScale = 0.0f;
			model.state = GameState.Paused;
		}
	}
	
	private void ResumeGame()
	{
		if( model.state == GameState.Paused || model.state == GameState.Running )
		{
			// While the slow-down power-up is in use the scale comes from slowDownTime, otherwise
			// it is 1.0.
			if( powerUpModel.slowDown == PowerUpInUse.InUse )
			{
				Time.timeScale = powerUpModel.slowDownTime;
			}
			else
			{
				Time.timeScale = 1.0f;
			}
			Messenger.Broadcast( "PLAY_GAME_MUSIC" );
			
			model.state = GameState.Running;
		}
	}
}
