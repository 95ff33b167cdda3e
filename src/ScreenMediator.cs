/*
 * Hands every screen and pop-up GameObject assigned in the inspector to ScreenModel at startup.
 * Start injects the models and copies each reference into the model property of the same name. It
 * then broadcasts SCREENS_SET and removes only this component.
 */
using UnityEngine;
using IoC;

public class ScreenMediator : MonoBehaviour 
{
	/// <summary>
	/// Start copies each field to the same-named ScreenModel property. A new screen therefore needs
	/// a field here, that property and an assignment. A field left empty in the inspector passes
	/// null to the model.
	/// </summary>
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
	public GameObject languageScreen;
	public GameObject settingsScreen;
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
	/// The setters are public so injection can fill them, while the getters stay private to this
	/// class.
	/// </summary>
	[Inject] public ScreenModel model { private get; set; }
	[Inject] public LanguageModel languageModel { private get; set; }
	[Inject] public SettingsModel settingsModel { private get; set; }
	
	public void Start()
	{
		// Fills the [Inject] properties, which the assignments below need.
		MonoInjection.Inject(this);
		
		// These assignments copy only references, so the model and the scene point at the same
		// screen objects.
		model.dailyRewardScreen = dailyRewardScreen;
		model.titleScreen = titleScreen;
		model.menuScreen = menuScreen;
		model.characterSelectScreen = characterSelectScreen;
		model.cutlassSelectScreen = cutlassSelectScreen;
		model.getCoinsScreen = getCoinsScreen;
		model.getFreeCoinsScreen = getFreeCoinsScreen;
		model.upgradesScreen = upgradesScreen;
		model.goalsScreen = goalsScreen;
		model.gameScreen = gameScreen;
		model.pauseScreen = pauseScreen;
		model.languageScreen = languageScreen;
		model.settingsScreen = settingsScreen;
		model.contineScreen = contineScreen;
		model.gameOverScreen = gameOverScreen;
		model.popUpPanel = popUpPanel;
		model.splatScreen = splatScreen;
		model.quitScreen = quitScreen;
		model.mysteryBoxScreen = mysteryBoxScreen;
		model.mysteryBoxPrizesScreen = mysteryBoxPrizesScreen;
		model.purchaseScreen = purchaseScreen;
		model.leaderBoardScreen = leaderBoardScreen;
		model.aboutUsScreen = aboutUsScreen;
		model.encyclopediaScreen = encyclopediaScreen;
		model.levelUpScreen = levelUpScreen;
		model.playWithYourFriendsScreen = playWithYourFriendsScreen;
		model.doubleCoinsScreen = doubleCoinsScreen;
		model.rateAppScreen = rateAppScreen;
		model.notEnoughRubiesScreen = notEnoughRubiesScreen;
		model.powerUpPromptScreen = powerUpPromptScreen;
		model.buyPowerUpScreen = buyPowerUpScreen;
		model.dailyChallengeScreen = dailyChallengeScreen;
		model.newInUpdateScreenScreen = newInUpdateScreenScreen;
		model.treasureScreen = treasureScreen;
		model.ultimateMysteryBoxScreen = ultimateMysteryBoxScreen;
		model.ultimateMysteryBoxPrizesScreen = ultimateMysteryBoxPrizesScreen;
		model.powerUpScreen = powerUpScreen;
		model.weeklyChallengeScreen = weeklyChallengeScreen;
		model.playerCharacterPromotionalPopUp = playerCharacterPromotionalPopUp;
		model.playerCutlassPromotionalPopUp = playerCutlassPromotionalPopUp;
		model.buyMysteryBox = buyMysteryBox;
		
		// Sent after every assignment so that SCREENS_SET listeners find every screen reference
		// already in the model.
		Messenger.Broadcast("SCREENS_SET");
		
		// Destroys the component, not its GameObject, so this GameObject and the screens it
		// referenced remain.
		GameObject.Destroy(this);
	}
}
