/*
 * Power-up purchase screen. It fills title, description, amount and cost from the presentation and
 * shows the one sprite that matches the selected power-up. It refreshes on Start, whenever the
 * presentation reports powerUpValueChanged, and on each later enable. Buy clicks call BuyButton,
 * while back and close both call BackButton.
 */
using UnityEngine;

namespace View.BuyPowerUpScreen
{
    public class BuyPowerUpScreenView : AbstractView
    {
        public GameObject buyButton;
        public GameObject backButton;
        public GameObject closeButton;

        public GameObject costText;
        public GameObject titleText;
        public GameObject descriptionText;
        public GameObject amountText;

        public GameObject bonusSprite;
        public GameObject areaSkipSprite;
        public GameObject cutlassSprite;

        private UILabel costLabel;
        private UILabel titleLabel;
        private UILabel descriptionLabel;
        private UILabel amountLabel;

        [IoC.Inject]
        public BuyPowerUpScreenPresentation presentation { private get; set; }

        public override void Start()
        {
            // The base Start injects the presentation, so it must run before the registration
            // below.
            base.Start();
            presentation.RegisterPropertyUpdate(presentation.powerUpValueChanged, SetUp);
            SetUp();
        }

        public override void OnEnable()
        {
            base.OnEnable();

            // Unity calls OnEnable before Start, so on the first enable nothing is injected yet
            // and Start does the first SetUp.
            if (presentation != null)
            {
                SetUp();
            }
            
        }

        private void SetUp()
        {
            SetUpLabels();
            SetUpAmount();
            SetUpImage();
        }

        private void SetUpLabels()
        {
            titleLabel = titleText.GetComponent<UILabel>();
            titleLabel.text = presentation.GetTitle();

            descriptionLabel = descriptionText.GetComponent<UILabel>();
            descriptionLabel.text = presentation.GetDescription();

            amountLabel = amountText.GetComponent<UILabel>();
            amountLabel.text = presentation.GetAmountValue().ToString();

            costLabel = costText.GetComponent<UILabel>();
            costLabel.text = presentation.GetCost().ToString();
        }

        private void SetUpAmount()
        {
            int amount = presentation.GetAmountValue();

            amountLabel = amountText.GetComponent<UILabel>();
            amountLabel.text = amount.ToString();
        }

        private void SetUpImage()
        {
            // All three sprites are hidden first so only one stays visible; a power-up outside the
            // three cases leaves none showing.
            bonusSprite.SetActive(false);
            areaSkipSprite.SetActive(false);
            cutlassSprite.SetActive(false);

            switch (presentation.powerUp)
            {
                case PowerUpSingleUse.ScoreBonus:
                    bonusSprite.SetActive(true);
                    break;
                case PowerUpSingleUse.AreaSkip:
                    areaSkipSprite.SetActive(true);
                    break;
                case PowerUpSingleUse.Cutlas:
                    cutlassSprite.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// AbstractView calls this only for clicks while this component is enabled; hit is the
        /// object under the current touch.
        /// </summary>
        protected override void OnClick(GameObject hit)
        {
            if (hit == buyButton)
            {
                presentation.BuyButton();
            }

            if (hit == backButton || hit == closeButton)
            {
                presentation.BackButton();
            }
        }
    }
}
