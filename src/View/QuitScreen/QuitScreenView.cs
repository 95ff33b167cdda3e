/*
 * Two-button quit confirmation: keep playing broadcasts GAMESCREEN_PAUSE and quit broadcasts
 * GO_TO_MENU_LOADING_SCENE, with the global click handler attached only while enabled.
 */
using UnityEngine;

namespace View.QuitScreen
{
	public class QuitScreenView : MonoBehaviour
	{
		public GameObject keepPlayingButton;
		public GameObject quitButton;
		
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
			// A click with no touched object is ignored.
			if(UICamera.currentTouch.current != null) {
				GameObject hit = UICamera.currentTouch.current;
				
				if(hit == keepPlayingButton) {
					Messenger.Broadcast("GAMESCREEN_PAUSE");
				}
				if(hit == quitButton) {
					Messenger.Broadcast("GO_TO_MENU_LOADING_SCENE");
				}
			}
		}
		
		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
