using UnityEngine;

namespace View.LanguageScreen
{
	/// <summary>
	/// Language choice: each button changes to its language; back returns to the settings screen.
	/// </summary>
	public class LanguageScreenView : AbstractView
	{
		public GameObject englishButton;
		public GameObject italianButton;
		public GameObject frenchButton;
		public GameObject spanishButton;
		public GameObject germanButton;
		public GameObject japaneseButton;
		public GameObject koreanButton;
		public GameObject russianButton;
		public GameObject brazilianPortugueseButton;
		public GameObject mandarinButton;
		public GameObject backButton;

		protected override void OnClick(GameObject hit)
		{
			GameObject[] buttons = { englishButton, italianButton, frenchButton, spanishButton, germanButton, japaneseButton, koreanButton, russianButton, brazilianPortugueseButton, mandarinButton };
			// The buttons are in the order of LanguageType, after None.
			int language = System.Array.IndexOf(buttons, hit);
			if(language >= 0) {
				Messenger.Broadcast<LanguageType>("CHANGE_LANGUAGE", (LanguageType)(language + 1));
			}
			if(hit == backButton) {
				Messenger.Broadcast("SETTINGS");
			}
		}
	}
}
