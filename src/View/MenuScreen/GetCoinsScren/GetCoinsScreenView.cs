/*
 * Routes taps on the get-coins screen to other screens by broadcasting Messenger events, and hides
 * the free-coins button on one build platform checked through BuildVersion.
 */
using UnityEngine;
using IoC;
using Services;

namespace View.MenuScreen.GetCoinsScren
{
    public class GetCoinsScreenView : AbstractView
    {
        [Inject]
        public ScreenModel screenModel { private get; set; }

        public GameObject freeCoinsButton;
        public GameObject freeCoinsPanelButton;
        public GameObject menuButton;
        public GameObject encyclopediaButton;

        public override void Start()
        {
            base.Start();
            // Only freeCoinsButton is hidden here; freeCoinsPanelButton stays active and still
            // leads to the free-coins screen.
            if (BuildVersion.IsTencentPlatform())
            {
                freeCoinsButton.SetActive(false);
            }
        }

        protected override void OnClick(GameObject hit)
        {
            if (hit == freeCoinsButton || hit == freeCoinsPanelButton)
            {
                // UiGridPositionView uses this value as the grid's local x the next time it
                // positions the grid.
                screenModel.getCoinsScreenXpos = -350;
                Messenger.Broadcast("GET_FREE_COINS_SCREEN");
            }
            if (hit == menuButton)
            {
                Messenger.Broadcast("MENU_SCREEN");
            }
            if (hit == encyclopediaButton)
            {
                Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
            }
        }

    }
}
