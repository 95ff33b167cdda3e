using UnityEngine;

namespace View.PopUpPanel
{
	/// <summary>
	/// The tutorial's message on the pop-up panel: shown with the text of the key a step sends, hidden when the step
	/// ends.
	/// </summary>
	public class TutorialPopUpTextView : MonoBehaviour
	{
		public GameObject popUpText;

		public void Start()
		{
			Messenger.AddListener<string>("DISPLAY_POPUP_TEXT", Display);
			Messenger.AddListener("HIDE_POPUP_TEXT", Hide);
		}

		private void Display(string text)
		{
			popUpText.GetComponent<UILabel>().text = Localization.instance.Get(text);
			popUpText.SetActive(true);
		}

		private void Hide()
		{
			popUpText.SetActive(false);
		}
	}
}
