/*
 * Handles taps on the free-coins screen and passes each one to GetFreeCoinsScreenPresentation:
 * either more-coins button, the menu button or the encyclopedia button. Clicks come from NGUI's
 * generic event handler, subscribed only while this object is enabled. The offer grid is laid out
 * once at start.
 */
using IoC;
using UnityEngine;

namespace View.MenuScreen.GetFreeCoinsScren
{
    public class GetFreeCoinsScreenView : MonoBehaviour
    {
        [Inject]
        public GetFreeCoinsScreenPresentation presentation { private get; set; }

        public GameObject getMoreCoinsButton;
        public GameObject getMoreCoinsPanelButton;
        public GameObject menuButton;
        public GameObject encyclopediaButton;
        public GameObject grid;

        UIGrid listGrid;
        public void Start()
        {
            MonoInjection.Inject(this);
            listGrid = grid.GetComponent<UIGrid>();
            // Reposition arranges the grid's children once; children added or enabled later are
            // not rearranged here.
            listGrid.Reposition();
        }

        public void OnEnable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }

        private void OnClickDelegate(GameObject obj)
        {
            if (UICamera.currentTouch.current != null)
            {
                GameObject hit = UICamera.currentTouch.current;
                // Both more-coins buttons lead to the same presentation call.
                if (hit == getMoreCoinsButton || hit == getMoreCoinsPanelButton)
                {
                    presentation.GetMoreCoins();
                }

                if (hit == menuButton)
                {
                    presentation.Menu();
                }

                if (hit == encyclopediaButton)
                {
                    presentation.Encyclopedia();
                }
            }
        }

        public void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }
    }
}
