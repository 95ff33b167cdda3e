/*
 * Fills the menu from the injected presentation when the view starts: it hands over the pirate
 * object, writes the best score and mission set labels, and shows or hides the free coins button,
 * the free ruby button and each "new" marker. It then subscribes the mission set label and the
 * free ruby button to the presentation's property changes, so those two follow later updates
 * without being read again here. On each later enable, OnEnable asks the presentation to set the
 * pirate up again. Clicks are matched against each button: most call a presentation method, while
 * settings, leaderboards and achievements are sent as messenger events.
 */
using UnityEngine;
using IoC;

namespace View.MenuScreen
{
	/// <summary>
	/// The menu hub: the pirate on its anchor, the best score and mission set, the "new" markers, and a button per
	/// screen the menu opens.
	/// </summary>
	public class MenuScreenView : AbstractView
	{
		public GameObject playerCharacter;

		public GameObject playButton;
		public GameObject goalsButton;
		public GameObject freeCoinsButton;
		public GameObject upgradesButton;
		public GameObject characterSelectButton;
		public GameObject cutlassSelectButton;
		public GameObject coinsButton;
		public GameObject dailyChallengeButton;
		public GameObject treasureButton;
		public GameObject weeklyChallengeButton;
		public GameObject mysteryBoxButton;
		public GameObject freeRubyButton;
		public GameObject settingsButton;
		public GameObject leaderBoardButton;
		public GameObject achievementsButton;
		public GameObject achievementLeaderboardButton;

		public GameObject highScoreText;
		public GameObject missionSetText;

		public GameObject freeCoinsNewContent;
		public GameObject playerCharacterNewContent;
		public GameObject cutlassNewContent;
		public GameObject dailyChallengeNewContent;
		public GameObject treasureNewContent;
		public GameObject upgradesNewContent;

		[Inject]
		public MenuScreenPresentation presentation { private get; set; }

		public override void Start()
		{
			base.Start();
			// Given to the presentation on the first show; later shows reach the same pirate
			// through PirateSetUp in OnEnable.
			presentation.playerCharacter = playerCharacter;

			highScoreText.GetComponent<UILabel>().text = presentation.GetHighScore();
			// MissionSet and FreeRuby run once here for the first show, and again from the
			// property-change registrations at the end of Start.
			MissionSet();
			FreeRuby();
			freeCoinsButton.SetActive(presentation.DisplayFreeCoinsButton());

			// The "new" markers are read only here in Start, so each keeps its first-show state
			// while this view lives.
			freeCoinsNewContent.SetActive(presentation.freeCoinNewContent);
			playerCharacterNewContent.SetActive(presentation.playerCharacterNewContent);
			cutlassNewContent.SetActive(presentation.cutlassNewContent);
			dailyChallengeNewContent.SetActive(presentation.dailyChallengeNewContent);
			treasureNewContent.SetActive(presentation.treasureNewContent);
			upgradesNewContent.SetActive(presentation.upgradesNewContent);

			// Registered after the first fill, so each handler only reacts to changes made after
			// Start.
			presentation.RegisterPropertyUpdate(presentation.missionSetPropertyChanged, MissionSet);
			presentation.RegisterPropertyUpdate(presentation.freeRubyPropertyChanged, FreeRuby);
		}

		public override void OnEnable()
		{
			base.OnEnable();
			// On the first show the presentation is not injected yet; Start places the pirate then.
			if (presentation != null) {
				presentation.PirateSetUp();
			}
		}

		private void MissionSet()
		{
			missionSetText.GetComponent<UILabel>().text = presentation.GetMissionSet();
		}

		private void FreeRuby()
		{
			freeRubyButton.SetActive(presentation.DisplayFreeRuby());
		}

		/// <summary>
		/// Every button is checked in its own if, so a hit that matches no button does nothing; the
		/// last four open screens through messenger events, not through the presentation.
		/// </summary>
		protected override void OnClick(GameObject hit)
		{
			if (hit == playButton) {
				presentation.StartGame();
			}
			if (hit == goalsButton) {
				presentation.GoalScreen();
			}
			if (hit == freeCoinsButton) {
				presentation.FreeCoinsScreen();
			}
			if (hit == upgradesButton) {
				presentation.UpgradesScreen();
			}
			if (hit == characterSelectButton) {
				presentation.CharacterSelectScreen();
			}
			if (hit == cutlassSelectButton) {
				presentation.CutlassSelectScreen();
			}
			if (hit == coinsButton) {
				presentation.CoinsScreen();
			}
			if (hit == dailyChallengeButton) {
				presentation.DailyChallenge();
			}
			if (hit == treasureButton) {
				presentation.TreasureScreen();
			}
			if (hit == weeklyChallengeButton) {
				presentation.WeeklyChallengeScreen();
			}
			if (hit == mysteryBoxButton) {
				presentation.BuyMysteryBoxScreen();
			}
			if (hit == freeRubyButton) {
				presentation.FreeRubyButton();
			}
			if (hit == settingsButton) {
				Messenger.Broadcast("SETTINGS");
			}
			if (hit == leaderBoardButton) {
				Messenger.Broadcast("LEADER_BOARD_SCREEN");
			}
			if (hit == achievementsButton) {
				Messenger.Broadcast("SHOW_ACHIEVEMENTS");
			}
			if (hit == achievementLeaderboardButton) {
				Messenger.Broadcast("SHOW_ACHIEVEMENT_LEADERBOARD");
			}
		}
	}
}
