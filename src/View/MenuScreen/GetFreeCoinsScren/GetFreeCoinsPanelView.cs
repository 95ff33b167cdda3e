/*
 * Runs one free-coins offer in a list. It shows the coin amount that the presentation gives for
 * its FreeCoinsTypes value and grants the reward when its button is tapped. It swaps the button
 * for a thank-you text once the presentation reports the reward as given. Clicks arrive through
 * NGUI's generic event handler, which is subscribed only while the panel is enabled.
 */
using IoC;
using UnityEngine;
using System.Collections;

namespace View.MenuScreen.GetFreeCoinsScren
{
    public class GetFreeCoinsPanelView : MonoBehaviour
    {
        [Inject]
        public GetFreeCoinsScreenPresentation presentation { private get; set; }

        public GameObject getCoinsButton;

        public GameObject coinValueLabelText;
        public GameObject thankYouText;
        public GameObject topTitle;
        public FreeCoinsTypes freeCoinsType;

        private UILabel coinValueLabel;
        private UILabel topTitleLabel;

        public void Start()
        {
            // Unity calls OnEnable before Start, so presentation can still be null during the
            // first OnEnable; ThankYouLabel guards for that and runs again here after injection.
            MonoInjection.Inject(this);
            thankYouText.SetActive(false);
            getCoinsButton.SetActive(true);
            ThankYouLabel();
            SetUpLabels();
        }

        public void OnEnable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
            ThankYouLabel();
        }

        private void SetUpLabels()
        {
            coinValueLabel = coinValueLabelText.GetComponent<UILabel>();
            coinValueLabel.text = presentation.GetFreeCoinValue(freeCoinsType).ToString();
            if (topTitle && freeCoinsType == FreeCoinsTypes.RateTheApp)
            {
                topTitleLabel = topTitle.GetComponent<UILabel>();

                string appstore = "APP STORE";
                string googleplay = "GOOGLE PLAY";
                string amazonstore = "AMAZON STORE";
                string windowsphone = "WINDOWS PHONE STORE";

                // GetPlatformString picks one of the four store names to match the current build
                // platform.
                topTitleLabel.text = BuildVersion.GetPlatformString(appstore, googleplay, amazonstore, windowsphone);
            }
        }

        private void OnClickDelegate(GameObject obj)
        {
            // The generic handler fires for every click, so the touched object decides whether
            // this panel reacts.
            if (UICamera.currentTouch.current != null)
            {
                GameObject hit = UICamera.currentTouch.current;
                if (hit == getCoinsButton)
                {
                    presentation.RewardFreeCoins(freeCoinsType);
                    Coroutiner.StartCoroutine(Rewarded());
                }
            }
        }

        private IEnumerator Rewarded()
        {
            yield return new WaitForSeconds(1);
            ThankYouLabel();
        }

        private void ThankYouLabel()
        {
            // WatchVideo offers never switch to the thank-you text, so their button stays shown
            // after a reward.
            if (presentation != null && presentation.GetFreeCoinsRewarded(freeCoinsType) && freeCoinsType != FreeCoinsTypes.WatchVideo)
            {
                thankYouText.SetActive(true);
                getCoinsButton.SetActive(false);
            }
        }

        public void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }

    }
}
