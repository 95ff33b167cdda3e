using UnityEngine;

namespace View.TitleScreen
{
	/// <summary>
	/// Shows the title screen once the screens are set; its play button goes on to the menu scene.
	/// </summary>
	public class TitleScreenView : AbstractView
	{
		public GameObject playButton;

		/// <summary>
		/// Listens before any Start runs, so the SCREENS_SET sent from ScreenMediator.Start is heard.
		/// </summary>
		public void Awake()
		{
			Messenger.AddListener("SCREENS_SET", DisplayTitleScreen);
		}

		private void DisplayTitleScreen()
		{
			Messenger.Broadcast(ScreenEvents.TITLE_SCREEN);
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == playButton)
			{
				Messenger.Broadcast("GO_TO_MENU_SCENE");
			}
		}
	}
}
