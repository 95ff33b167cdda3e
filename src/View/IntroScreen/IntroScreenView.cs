/*
 * Watches every click sent to NGUI's generic event handler while enabled and broadcasts
 * GO_TO_MENU_SCENE when the touched object is the skip button. The handler is added in OnEnable
 * and removed in OnDisable.
 */
using UnityEngine;

namespace View.IntroScreen
{
    public class IntroScreenView : MonoBehaviour
    {
        public GameObject skipButton;

        public void OnEnable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += 
                new UIEventListener.VoidDelegate(OnClickDelegate);
        }

        private void OnClickDelegate(GameObject obj)
        {
            // Clicks with no touched object are ignored, so an empty touch never compares equal to
            // a missing skip button.
            if(UICamera.currentTouch.current != null)
            {
                GameObject hit = UICamera.currentTouch.current;
            
                if(hit == skipButton)
                {
                    Messenger.Broadcast("GO_TO_MENU_SCENE");
                }
            }
        }

        public void OnDisable()
        {
            // A freshly created delegate still removes the one added in OnEnable, because C#
            // delegates compare by target and method.
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= 
                new UIEventListener.VoidDelegate(OnClickDelegate);
        }
    }
}
