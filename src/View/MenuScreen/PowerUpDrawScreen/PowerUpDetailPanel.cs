using UnityEngine;

namespace View.MenuScreen.PowerUpDrawScreen
{
    /// <summary>
    /// Detail of the selected boost: its name, description and cost in its currency, with the buy button.
    /// </summary>
    public class PowerUpDetailPanel : AbstractView
    {
        public GameObject nameText;
        public GameObject descriptionText;
        public GameObject costText;
        public GameObject softCurrencySprite;
        public GameObject premiumCurrencySprite;
        public GameObject buyButton;

        // Upgrades are always paid in soft currency; a single-use boost in its own.
        private InternalPaymentType currency = InternalPaymentType.SoftCurrency;

        [IoC.Inject]
        public PowerUpScreenPresentation presentation{private get;set;}

        public override void Start()
        {
            base.Start();
            presentation.RegisterPropertyUpdate(presentation.singleUsePropertyChanged, SingleUseSelected);
            presentation.RegisterPropertyUpdate(presentation.powerUpUpgradePropertyChanged, UpgradeSelected);
            presentation.RegisterPropertyUpdate(presentation.powerUpUpgradeLevelPropertyChanged, SetUpLabels);
            presentation.Init();
        }

        public override void OnEnable()
        {
            base.OnEnable();
            // On the first enable the presentation is not injected yet; Start selects the first boost then.
            if(presentation != null){
                presentation.Enable();
            }
        }

        private void SingleUseSelected()
        {
            currency = presentation.GetSingleUseCurrency(presentation.powerUpSingleUseSelected);
            SetUpLabels();
        }

        private void UpgradeSelected()
        {
            currency = InternalPaymentType.SoftCurrency;
            SetUpLabels();
        }

        private void SetUpLabels()
        {
            nameText.GetComponent<UILabel>().text = presentation.GetName();
            descriptionText.GetComponent<UILabel>().text = presentation.GetDescription();
            costText.GetComponent<UILabel>().text = presentation.GetAmount().ToString();
            softCurrencySprite.SetActive(currency == InternalPaymentType.SoftCurrency);
            premiumCurrencySprite.SetActive(currency == InternalPaymentType.PremiumCurrency);
        }

        protected override void OnClick(GameObject hit)
        {
            if(hit == buyButton){
                presentation.BuyPowerUp();
            }
        }
    }
}
