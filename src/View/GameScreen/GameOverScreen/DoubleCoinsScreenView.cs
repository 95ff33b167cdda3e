/*
 * Shows the double coins offer on the game over screen: the cost label mirrors the presentation's
 * doubleCoinString, and taps on the back and buy buttons are handed to the presentation. Start
 * registers DoubleCoinCost for doubleCoinStringChanged, then SetUpLabels fetches the label and
 * writes the current string once.
 */
using UnityEngine;

namespace View.GameScreen.GameOverScreen
{
    public class DoubleCoinsScreenView : MonoBehaviour
    {
        [IoC.Inject]
        public DoubleCoinsScreenPresentation presentation { private get; set; }

        public GameObject backButton;
        public GameObject buyDoubleCoinsButton;
        public GameObject doubleCoinCost;
        private UILabel doubleCoinCostLabel;

        public void Start()
        {
            MonoInjection.Inject(this);

			presentation.RegisterPropertyUpdate(presentation.doubleCoinStringChanged, DoubleCoinCost);
			SetUpLabels();
        }

        public void OnEnable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += new UIEventListener.VoidDelegate(OnClickDelegate);
        }

        private void SetUpLabels()
        {
            doubleCoinCostLabel = doubleCoinCost.GetComponent<UILabel>();
            DoubleCoinCost();
        }

        /// <summary>
        /// Ignores taps while this component is disabled and reads the touched object from UICamera
        /// rather than the obj argument.
        /// </summary>
        private void OnClickDelegate(GameObject obj)
        {
            if (UICamera.currentTouch.current != null && enabled)
            {
                GameObject go = UICamera.currentTouch.current;

                if (go == backButton)
                {
                    presentation.BackButton();
                }

				if (go == buyDoubleCoinsButton)
				{
					presentation.BuyDoubleCoins();
				}

            }
        }

        /// <summary>
        /// Runs once at setup and again on each doubleCoinStringChanged update.
        /// </summary>
        private void DoubleCoinCost()
        {
            doubleCoinCostLabel.text = presentation.doubleCoinString;
        }

        public void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= new UIEventListener.VoidDelegate(OnClickDelegate);
        }
    }
}
