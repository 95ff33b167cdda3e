/*
 * Routes clicks on the upgrades screen's four navigation buttons to screen-change messages sent
 * through Messenger, with the handler attached only while the component is enabled.
 */
using UnityEngine;

namespace View.MenuScreen.UpgradesScreen
{	
	public class UpgradesScreenView: MonoBehaviour
	{
		public GameObject moreCoinsButton;
		public GameObject menuButton;		
		public GameObject mysteryBoxPrizesButton;
		public GameObject encyclopediaButton;
		
		public void OnEnable ()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		}

		/// <summary>
		/// The checks are independent ifs, so a hit that matches none of the buttons broadcasts
		/// nothing.
		/// </summary>
		private void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null)
			{
				GameObject hit = UICamera.currentTouch.current;	
				if (hit == moreCoinsButton)
				{
					Messenger.Broadcast("GET_COINS_SCREEN");
				}
				if (hit == menuButton)
				{
					Messenger.Broadcast("MENU_SCREEN");
				}
				if (hit == mysteryBoxPrizesButton)
				{
					Messenger.Broadcast("MYSTERY_BOX_PRIZES_SCREEN");
				}
				if (hit == encyclopediaButton)
				{
					Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
				}
			}
		}

		public void OnDisable ()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
