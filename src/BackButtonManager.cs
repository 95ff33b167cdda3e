/*
 * Turns the Escape/back key into messenger broadcasts chosen by the current scene and screen. Each
 * Tick polls the key. A pop-up advert may consume the press first. After that, the Intro scene
 * goes to the menu, and any other scene lets screenModel's current (or previous) screen pick the
 * message. If no rule matches, the current screen is hidden and the previous one reactivated.
 * Separately, a "BACK_BUTTON_ALERT" message turns into a payment-failure broadcast while one of
 * three purchase-related screens is showing.
 */
using UnityEngine;

public class BackButtonManager : IoC.IInitialize, ITickable
{
	[IoC.Inject]
	public ScreenModel screenModel { private get; set; }
	
	[IoC.Inject]
	public SceneModel sceneModel { private get; set; }
	
	[IoC.Inject]
	public IPopUpAdvert advert{ private get; set; }
	
	public void OnInject()
	{
		Messenger.AddListener( "BACK_BUTTON_ALERT", BackButtonAlert );
	}
	
	public void Tick( float delta )
	{
		BackButton();
	}
	
	private void BackButton()
	{
		if( Input.GetKeyDown( KeyCode.Escape ) )
		{
			// advert may be null, in which case this step is skipped. When OnBackPressed returns
			// true the press counts as handled and no scene or screen logic runs.
			if( advert != null && advert.OnBackPressed() )
			{
				return;
			}
			
			// Unlike screenModel, sceneModel is not null-checked here.
			if( sceneModel.currentScene == GameScenes.Intro )
			{
				Messenger.Broadcast( "GO_TO_MENU_SCENE" );
			}
			else if( screenModel != null && screenModel.currentScreen != null )
			{
				// On WP8 the about-us screen jumps straight to the menu and skips the CLOSE_POP_UP
				// broadcast that every other screen gets.
				if( screenModel.currentScreen == screenModel.aboutUsScreen && Application.platform == RuntimePlatform.WP8Player )
				{
					Messenger.Broadcast( "MENU_SCREEN" );
				}
				else
				{
					// Sent before any screen-specific message, so an open pop-up is closed even
					// when none of the branches below matches.
					Messenger.Broadcast( "CLOSE_POP_UP" );
					
					if( screenModel.currentScreen == screenModel.gameScreen || 
						screenModel.currentScreen == screenModel.titleScreen || 
						screenModel.currentScreen == screenModel.goalsScreen || 
						screenModel.currentScreen == screenModel.menuScreen )
					{
						Messenger.Broadcast( "BACK_BUTTON" );
					}
					
					else if( screenModel.currentScreen == screenModel.powerUpPromptScreen )
					{
						Messenger.Broadcast( "GENERATE_INTRO_AREA" );
					}
					
					else if( screenModel.currentScreen == screenModel.pauseScreen )
					{
						// Back on the pause screen resumes play through ResumeGame rather than
						// closing the game.
						ResumeGame();
					}
					
					else if( screenModel.currentScreen == screenModel.contineScreen )
					{
						Messenger.Broadcast( "END_GAME" );
					}
					
					else if( screenModel.currentScreen == screenModel.gameOverScreen )
					{
						Messenger.Broadcast( "HIDE_BANNER_AD" );
						Messenger.Broadcast( "GO_TO_MENU_LOADING_SCENE" );
					}
					
					else if( screenModel.currentScreen == screenModel.settingsScreen )
					{
						// The settings screen returns to the menu and also asks the game screen to
						// show its pause state.
						Messenger.Broadcast( "MENU_SCREEN" );
						Messenger.Broadcast( "GAMESCREEN_PAUSE" );
					}
					
					else if( screenModel.previousScreen == screenModel.rateAppScreen )
					{
						Messenger.Broadcast( "GAME_OVER_SCREEN" );
					}
					
					else if( screenModel.currentScreen == screenModel.characterSelectScreen ||
						screenModel.currentScreen == screenModel.cutlassSelectScreen ||
						screenModel.currentScreen == screenModel.upgradesScreen ||
						screenModel.currentScreen == screenModel.getCoinsScreen ||
						screenModel.currentScreen == screenModel.leaderBoardScreen ||
						screenModel.currentScreen == screenModel.weeklyChallengeScreen ||
						screenModel.currentScreen == screenModel.dailyChallengeScreen ||
						screenModel.currentScreen == screenModel.treasureScreen ||
						screenModel.currentScreen == screenModel.settingsScreen ||
						screenModel.currentScreen == screenModel.buyMysteryBox ||
						screenModel.currentScreen == screenModel.powerUpScreen ||
						screenModel.currentScreen == screenModel.newInUpdateScreenScreen ||
						screenModel.currentScreen == screenModel.getFreeCoinsScreen
					)
					{
						Messenger.Broadcast( "MENU_SCREEN" );
					}
					
					else if( screenModel.currentScreen != screenModel.mysteryBoxScreen && 
						screenModel.currentScreen != screenModel.ultimateMysteryBoxScreen && 
						screenModel.currentScreen != screenModel.purchaseScreen &&
						screenModel.currentScreen != null &&
						screenModel.previousScreen != null
					)
					{
						screenModel.currentScreen.SetActive( false );
						screenModel.SetCurrentScreenActive( screenModel.previousScreen );
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Leaves the pause screen and starts the resume countdown, in that order.
	/// </summary>
	private void ResumeGame()
	{
		Messenger.Broadcast( "PAUSESCREEN_RESUME" );
		Messenger.Broadcast( "START_COUNTDOWN" );
	}
	
	/// <summary>
	/// Raised by "BACK_BUTTON_ALERT". It only reports an external payment failure while the
	/// character-select, cutlass-select or buy-power-up screen is current; on any other screen it
	/// does nothing.
	/// </summary>
	private void BackButtonAlert()
	{
		if( screenModel.currentScreen == screenModel.characterSelectScreen ||
			screenModel.currentScreen == screenModel.cutlassSelectScreen ||
			screenModel.currentScreen == screenModel.buyPowerUpScreen
			)
		{
			Messenger.Broadcast( "PAYMENT_FAIL_EXTERNAL" );
		}
	}
}
