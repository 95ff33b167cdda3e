using UnityEngine;

namespace View.SettingsScreen
{
	/// <summary>
	/// Settings, in the menu and from the pause screen: mute music or sound effects, and open the language, about
	/// us, tutorial and help screens.
	/// </summary>
	public class SettingsScreenView : AbstractView
	{
		public GameObject musicButton;
		public GameObject soundEffectsButton;
		public GameObject languageButton;
		public GameObject aboutUsButton;
		public GameObject tutorialButton;
		public GameObject helpButton;
		public GameObject backButton;

		protected override void OnClick(GameObject hit)
		{
			if(hit == musicButton) {
				Messenger.Broadcast("MUTE_MUSIC");
			}
			if(hit == soundEffectsButton) {
				Messenger.Broadcast("MUTE_SOUND_EFFECTS");
			}
			if(hit == languageButton) {
				Messenger.Broadcast("SETTINGS_LANGUAGE");
			}
			if(hit == aboutUsButton) {
				Messenger.Broadcast("ABOUT_US_SCREEN");
			}
			if(hit == tutorialButton) {
				Messenger.Broadcast("PLAY_TUTORIAL");
			}
			if(hit == helpButton) {
				Messenger.Broadcast("HELP_SUPPORT");
			}
			if(hit == backButton) {
				// As the back key does on this screen: the menu in the menu scene, the pause screen in a run.
				Messenger.Broadcast("MENU_SCREEN");
				Messenger.Broadcast("GAMESCREEN_PAUSE");
			}
		}
	}
}
