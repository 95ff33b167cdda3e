using UnityEngine;

namespace View.LanguageScreen
{
	/// <summary>
	/// Language choice: each button changes to its language; back returns to the settings screen.
	/// </summary>
	public class LanguageScreenView : MonoBehaviour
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

		public void Start()
		{
			MonoInjection.Inject(this);
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		}

		private void OnClickDelegate(GameObject obj)
		{
			if(UICamera.currentTouch.current != null) {
				GameObject hit = UICamera.currentTouch.current;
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

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
