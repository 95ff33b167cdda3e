/*
 * Keeps references to each screen object in public fields and tracks which screen is current and
 * which came before. SetCurrentScreenActive updates that history and broadcasts SET_CURRENT_SCREEN
 * for listeners to act on.
 */
using UnityEngine;

public class ScreenModel
{
	public GameObject currentScreen { get; private set; }
	public GameObject previousScreen { get; private set; }
	
	public GameObject dailyRewardScreen;
	public GameObject titleScreen;
	public GameObject menuScreen;
	public GameObject characterSelectScreen;
	public GameObject cutlassSelectScreen;
	public GameObject getCoinsScreen;
	public GameObject getFreeCoinsScreen;
	public GameObject upgradesScreen;
	public GameObject goalsScreen;
	public GameObject gameScreen;
	public GameObject pauseScreen;
	public GameObject settingsScreen;
	public GameObject languageScreen;
	public GameObject contineScreen;
	public GameObject gameOverScreen;
	public GameObject popUpPanel;
	public GameObject splatScreen;
	public GameObject quitScreen;
	public GameObject mysteryBoxScreen;
	public GameObject mysteryBoxPrizesScreen;
	public GameObject purchaseScreen;
	public GameObject leaderBoardScreen;
	public GameObject aboutUsScreen;
	public GameObject encyclopediaScreen;
	public GameObject levelUpScreen;
	public GameObject playWithYourFriendsScreen;
	public GameObject doubleCoinsScreen;
	public GameObject rateAppScreen;
	public GameObject notEnoughRubiesScreen;
	public GameObject powerUpPromptScreen;
	public GameObject buyPowerUpScreen;
	public GameObject dailyChallengeScreen;
	public GameObject newInUpdateScreenScreen;
	public GameObject treasureScreen;
	public GameObject ultimateMysteryBoxScreen;
	public GameObject ultimateMysteryBoxPrizesScreen;
	public GameObject powerUpScreen;
	public GameObject weeklyChallengeScreen;
	public GameObject playerCharacterPromotionalPopUp;
	public GameObject playerCutlassPromotionalPopUp;
	public GameObject buyMysteryBox;
	
	/// <summary>
	/// Default x position for the get-coins screen; nothing in this class reads it.
	/// </summary>
	public int getCoinsScreenXpos = -300;
	
	public void SetCurrentScreenActive(GameObject screen)
	{
		// The purchase screen is shown without entering history: going from menu to upgrades to
		// purchase leaves current as upgrades and previous as menu. The broadcast still happens
		// for every screen.
		if(screen != purchaseScreen)
		{
			previousScreen = currentScreen;
			currentScreen = screen;
		}
		
		Messenger.Broadcast<GameObject>("SET_CURRENT_SCREEN", screen);
	}
}
